using Xunit;

namespace TermProject.Tests
{
    public class FootballTests
    {
        [Fact]
        public void LandingPageOffersSignInAndTeamSignUp()
        {
            string page = Site.Visitor().Page("/");
            Assert.StartsWith("OK /", page);
            Assert.Contains("action=\"/login/login\"", page);
            Assert.Contains("action=\"/login/saveLoginData\"", page);
        }
    }
}
