/*
 * Reads identity data of the executing assembly, which is the assembly holding this class rather
 * than its caller. The product name and GUID come from assembly attributes, and the version comes
 * from the assembly name.
 */
using System;
using System.Reflection;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Imaging;

using Microsoft.Win32;

namespace BELLERO
{
    public class ReflectionUtil
    {
        /// <summary>
        /// Attribute.GetCustomAttribute returns null when the attribute is absent, so the cast then
        /// yields null. More than one instance of the attribute throws AmbiguousMatchException.
        /// </summary>
        public static T GetAttribute<T>() where T: Attribute
        {
            Attribute attr = Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
            return (T)attr;
        }

        public static string AssemblyProduct()
        {
            AssemblyProductAttribute attr = GetAttribute<AssemblyProductAttribute>();
            // Throws NullReferenceException when the assembly carries no product attribute.
            return attr.Product;
        }

        public static Version AssemblyVersion()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            return assembly.GetName().Version;
        }

        public static string AssemblyGuid()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            var attr = Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute)) as GuidAttribute;
            // As in AssemblyProduct, a missing GuidAttribute ends in NullReferenceException here.
            return attr.Value;
        }
        // end of class.
    }
}
