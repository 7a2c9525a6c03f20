// Stand-in for the WebActivatorEx package, which no package registry here serves: the two
// attributes the site uses, and a start hook that runs the methods they name for every assembly
// in bin/ before the application starts, and the shutdown methods when the app domain unloads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web;

[assembly: PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    /// <summary>
    /// WebActivatorEx's attributes also take an Order property that sets the call order; this stub
    /// has none, so methods run in the order the files and attributes are enumerated.
    /// </summary>
    public abstract class BaseActivationMethodAttribute : Attribute
    {
        protected BaseActivationMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; private set; }
        public string MethodName { get; private set; }

        public void InvokeMethod()
        {
            Type.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : BaseActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : BaseActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        /// <summary>
        /// WebActivatorEx also runs post-start methods; this stub offers no such attribute.
        /// </summary>
        public static void Run()
        {
            var assemblies = new List<Assembly>();
            foreach (string file in Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll"))
            {
                try { assemblies.Add(Assembly.Load(AssemblyName.GetAssemblyName(file))); }
                catch (Exception) { }
            }
            foreach (Assembly assembly in assemblies)
            {
                foreach (PreApplicationStartMethodAttribute a in assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
                {
                    a.InvokeMethod();
                }
            }
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                foreach (Assembly assembly in assemblies)
                {
                    foreach (ApplicationShutdownMethodAttribute a in assembly.GetCustomAttributes(typeof(ApplicationShutdownMethodAttribute), false))
                    {
                        a.InvokeMethod();
                    }
                }
            };
        }
    }
}
