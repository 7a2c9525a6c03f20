using System;
using System.IO;
using System.Linq;
using System.Web;

namespace termProject.Models
{
    public static class pictureName
    {
        // A new unique name (Guid + extension) to save an uploaded picture under; null when no image file came.
        public static string For(HttpPostedFileBase file)
        {
            string ext = file == null ? null : Path.GetExtension(file.FileName).ToLowerInvariant();
            if (!new[] { ".jpg", ".jpeg", ".png", ".gif" }.Contains(ext))
            {
                return null;
            }
            return Guid.NewGuid().ToString("N") + ext;
        }
    }
}
