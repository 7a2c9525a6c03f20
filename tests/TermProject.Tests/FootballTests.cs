/*
 * End-to-end tests of the football team site: sign-up and sign-in, the team wall, search, players,
 * match requests and the admin pages. Each test signs up fresh teams through Team. Each team's T
 * carries a visitor client, a unique name and email, and the team id read from the cover page.
 * Helpers pull values out of the returned HTML with regular expressions, and redirects are judged
 * by the path that the returned text starts with.
 */
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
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

        /// <summary>
        /// Each T holds its own visitor client, so teams and players act as separate visitors; Id
        /// stays null until Team fills it.
        /// </summary>
        class T { public HttpClient V = Site.Visitor(); public string Name = Site.Unique("Team"), Email = Site.Unique("t"), Id; }

        /// <summary>
        /// Returns the first capture group of the first match, or an empty string when nothing
        /// matches.
        /// </summary>
        static string Get(string page, string re) { return Regex.Match(page, re).Groups[1].Value; }

        static string Token(T t) { return t.V.Token("/main/cover"); }

        static T Team() // signs a new team up, password "pw"
        {
            var t = new T();
            // The one-byte file sent here is the picture that the admin test later downloads and
            // compares.
            string p = t.V.Post("/login/saveLoginData", "name", t.Name, "city", "C", "stadium", "S", "email", t.Email, "password", "pw", "file", new byte[] { 1 });
            Assert.StartsWith("OK /main/cover", p);
            // The id comes from the cover page's teamId field; e.g. value="42" gives "42".
            t.Id = Get(p, "teamId\" value=\"(\\d+)");
            return t;
        }

        [Fact]
        public void TeamSignsInAndWrongPasswordGoesHome()
        {
            var t = Team();
            Assert.Contains(t.Name, Site.Visitor().Post("/login/login", "email", t.Email, "password", "pw"));
            // A wrong password must end on the home page, which shows as the path / followed by a
            // newline.
            Assert.StartsWith("OK /\n", Site.Visitor().Post("/login/login", "email", t.Email, "password", "no"));
            // The stored password must differ from the one typed, so it is not kept as entered.
            Assert.NotEqual("pw", new termProject.Models.DatabaseEntities3().teams.Single(x => x.email == t.Email).password);
        }

        [Fact]
        public void SignUpSavesPictureAndOpensWall()
        {
            var v = Team().V;
            Assert.StartsWith("OK", v.Page(Get(v.Page("/main/cover"), "src=\"(/content/files/[^\"]+)")));
            string[] f = { "name", "N", "email", Site.Unique("t"), "password", "pw" }, src = new string[2];
            // Two sign-ups that upload a file of the same name must get different stored paths,
            // and an .html upload must bring back the sign-up form.
            for (int i = 0; i < 2; i++) src[i] = Get(Site.Visitor().Upload("/login/saveLoginData", "same.jpg", f), "src=\"(/content/files/[^\"]+)");
            Assert.NotEqual(src[0], src[1]);
            Assert.Contains("saveLoginData", Site.Visitor().Upload("/login/saveLoginData", "x.html", f));
        }

        [Fact]
        public void WallShowsPostsNewestFirstAndPostMessageAnswersJson()
        {
            var t = Team();
            t.V.Post("/main/wallPost", "__RequestVerificationToken", Token(t), "message1", "older", "teamId", t.Id);
            // postMessage answers JSON whose message1 field is the posted text.
            Assert.Contains("\"message1\":\"newer\"", t.V.Post("/main/postMessage", "__RequestVerificationToken", Token(t), "message", "newer", "teamId", t.Id));
            t.V.Page("/main/postMessage?message=byget&teamId=" + t.Id);
            t.V.Post("/main/wallPost", "message1", "notoken", "teamId", t.Id);
            // A GET to postMessage and a post without the verification token must both leave the
            // wall unchanged.
            Assert.DoesNotMatch("byget|notoken", t.V.Page("/main/cover"));
            // Newest first: "newer" must appear before "older" on the cover page.
            Assert.Matches("newer(.|\n)*older", t.V.Page("/main/cover"));
        }

        [Fact]
        public void SearchByNameOrEmailVisitsWallAndBack()
        {
            T a = Team(), b = Team();
            // The name search drops the first two characters, so a partial name must still match.
            Assert.Contains("seacrhQuery/" + b.Id, a.V.Page("/main/Search?search=" + b.Name.Substring(2)));
            Assert.Contains("seacrhQuery/" + b.Id, a.V.Page("/main/Search?search=" + b.Email));
            Assert.Contains(b.Name, a.V.Page("/main/seacrhQuery/" + b.Id));
            // searchCover must bring the searching team back to its own wall.
            Assert.Contains(a.Name, a.V.Page("/main/searchCover"));
        }

        [Fact]
        public void CheckEmailAnswersOneOrZeroAndRequestsPageOpens()
        {
            var t = Team();
            // The response body must end in 1 for a known email and in 0 for an unknown one.
            Assert.EndsWith("\n1", t.V.Page("/main/checkEmail?email=" + t.Email));
            Assert.EndsWith("\n0", t.V.Page("/main/checkEmail?email=x" + t.Email));
            Assert.StartsWith("OK", t.V.Page("/main/Requests"));
        }

        static string AddPlayer(T t, string email) // password "pp"
        {
            string name = Site.Unique("Pl");
            Assert.Contains("/player/addPlayersaver", t.V.Page("/player/addPlayer"));
            string p = t.V.Post("/player/addPlayersaver", "name", name, "age", "20", "position", "FW", "email", email, "password", "pp", "file", new byte[] { 3 });
            Assert.StartsWith("OK /player/Players", p);
            // The player's picture, found next to the name at height 40, must also load.
            Assert.StartsWith("OK", t.V.Page(Get(p, "src=\"(/content/images/[^\"]+)\" height=\"40\" /> " + name)));
            return name;
        }

        [Fact]
        public void AddedPlayerIsListedWithPicture()
        {
            var t = Team();
            AddPlayer(t, Site.Unique("p"));
            Assert.Contains("addPlayersaver", t.V.Upload("/player/addPlayersaver", "x.html", "name", "N"));
        }

        [Fact]
        public void PlayerSignsInToTeamWallAndPostsAsPlayer()
        {
            // p is only a visitor and an email: the team creates the player account through
            // AddPlayer.
            T t = Team(), p = new T();
            string player = AddPlayer(t, p.Email);
            Assert.Contains(t.Name, p.V.Post("/login/login", "email", p.Email, "password", "pp"));
            Assert.Contains("<b>" + player + "</b>: hi", p.V.Post("/main/wallPost", "__RequestVerificationToken", Token(p), "message1", "hi", "teamId", t.Id));
            Assert.NotEqual("pp", new termProject.Models.DatabaseEntities3().players.Single(x => x.email == p.Email).password);
        }

        [Fact]
        public void RequestReachesOtherTeamOnlyPendingListedOnlyAcceptedInSeeMatches()
        {
            T a = Team(), b = Team();
            string venue = Site.Unique("V"), list;
            // Opening b's wall first is needed, because sendRequest and setDate then address that
            // team.
            a.V.Page("/main/seacrhQuery/" + b.Id);
            Assert.Contains("/request/setDate", a.V.Page("/request/sendRequest"));
            a.V.Post("/request/setDate", "date", "2027-01-01", "time", "10:00", "venu", venue, "message", "m");
            Assert.Contains("Match requests (1)", b.V.Page("/main/cover"));
            Assert.Contains(venue, list = b.V.Page("/request/matchRequest"));
            // A third team opening the accept link must not accept it; only b's own visit moves
            // the request from pending to seeMatches.
            Team().V.Page(list = Get(list, "(/request/AcceptRequest/\\d+)"));
            Assert.DoesNotContain(venue, b.V.Page("/AdminSide/seeMatches"));
            Assert.StartsWith("OK /main/Cover", b.V.Page(list));
            Assert.DoesNotContain(venue, b.V.Page("/request/matchRequest"));
            Assert.Contains(venue, b.V.Page("/AdminSide/seeMatches"));
        }

        [Fact]
        public void NoRequestToOneself()
        {
            var v = Team().V;
            // No request to the team itself may be created, neither by a post with no team visited
            // nor by one after searchCover opened the team's own wall.
            v.Post("/request/setDate", "venu", "own1");
            v.Page("/main/searchCover");
            Assert.StartsWith("OK", v.Post("/request/setDate", "venu", "own2"));
            Assert.DoesNotMatch("own[12]", v.Page("/request/matchRequest"));
        }

        [Fact]
        public void AdminListsViewsUpdatesAndDeletesTeams()
        {
            var t = Team();
            string player = AddPlayer(t, Site.Unique("p")), a = "/AdminSide/";
            Assert.StartsWith("OK", t.V.Page(a + "Index"));
            Assert.Contains(t.Name, t.V.Page(a + "home"));
            string view = t.V.Page(a + "ViewTeam/" + t.Id);
            Assert.Contains(t.Name, view);
            // The picture on the team view must be exactly the one-byte file uploaded at sign-up.
            Assert.Equal(new byte[] { 1 }, t.V.GetByteArrayAsync(Get(view, "src=\"([^\"]+)\" height=\"60\"")).Result);
            Assert.Contains(player, t.V.Page(a + "players/" + t.Id));
            Assert.Contains("updateSave", t.V.Page(a + "update?id=" + t.Id));
            Assert.Contains(t.Name + "X", t.V.Post(a + "updateSave", "Id", t.Id, "name", t.Name + "X", "email", t.Email, "password", "pw"));
            // The renamed team's name begins with the old one, so this check also covers the
            // renamed entry.
            Assert.DoesNotContain(t.Name, t.V.Page(a + "Delete?id=" + t.Id));
        }
    }
}
