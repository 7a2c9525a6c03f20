using System.Web.Mvc;

namespace TermProject.Models
{
    /// <summary>
    /// User holds the hotel's and the ice-cream shop's members (Email and email, ...), which MVC's
    /// default binder refuses (names that differ only in case): fill each member from the field of its name.
    /// </summary>
    [ModelBinder(typeof(UserBinder))]
    public partial class User { }

    public class UserBinder : IModelBinder
    {
        public object BindModel(ControllerContext c, ModelBindingContext b)
        {
            User u = new User();
            foreach (var p in typeof(User).GetProperties())
            {
                ValueProviderResult v = b.ValueProvider.GetValue(p.Name);
                if (v != null) p.SetValue(u, v.ConvertTo(p.PropertyType));
            }
            return u;
        }
    }
}
