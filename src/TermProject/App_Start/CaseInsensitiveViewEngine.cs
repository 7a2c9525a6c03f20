/*
 * Lets Razor find views and layouts whose names on disk differ in case from the requested path.
 * FileExists, CreateView and CreatePartialView all pass paths through Resolve, which walks the
 * site folder one segment at a time and rebuilds the path from the names actually on disk. A path
 * that cannot be matched counts as missing, and view creation then falls back to the path as
 * given.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Web.Mvc;

namespace termProject
{
    /// <summary>
    /// Finds a view whatever the case the code types its path in, e.g. "~/views/Product/add.cshtml"
    /// or the Cover view of main, by matching each segment to a folder entry ignoring case.
    /// </summary>
    public class CaseInsensitiveViewEngine : RazorViewEngine
    {
        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return Resolve(virtualPath) != null;
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return base.CreateView(controllerContext, Resolve(viewPath) ?? viewPath, string.IsNullOrEmpty(masterPath) ? masterPath : Resolve(masterPath) ?? masterPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return base.CreatePartialView(controllerContext, Resolve(partialPath) ?? partialPath);
        }

        /// <summary>
        /// Example: with Views/Product/Add.cshtml on disk, "~/views/product/add.cshtml" resolves to
        /// "~/Views/Product/Add.cshtml". The result is null as soon as a segment has no match,
        /// which includes the empty segment that a doubled or trailing slash leaves.
        /// </summary>
        private static string Resolve(string virtualPath)
        {
            string path = "~";
            string dir = HostingEnvironment.MapPath("~/");
            foreach (string part in virtualPath.TrimStart('~', '/').Split('/'))
            {
                if (part == "..")
                {
                    path = path.Substring(0, path.LastIndexOf('/'));
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                    continue;
                }
                string found = Directory.Exists(dir) ? Directory.EnumerateFileSystemEntries(dir).Select(Path.GetFileName).FirstOrDefault(n => string.Equals(n, part, StringComparison.OrdinalIgnoreCase)) : null;
                if (found == null)
                {
                    return null;
                }
                path += "/" + found;
                dir = Path.Combine(dir, found);
            }
            return path;
        }
    }
}
