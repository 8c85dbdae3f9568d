using System;
using System.Reflection;
using System.Reflection.Emit;

namespace GALRILOR.Tests
{
    // Mono has no PresentationFramework, yet GALRILOR carries its assembly attribute ThemeInfo, and
    // every ResourceManager on GALRILOR reads the assembly attributes. This hands Mono a tiny
    // in-memory PresentationFramework holding just that attribute and its enum, so the program's
    // texts and resources can be read in tests.
    internal static class MonoPresentationFramework
    {
        private static Assembly assembly;

        internal static void Register()
        {
            if (Type.GetType("Mono.Runtime") == null || assembly != null)
                return;
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PresentationFramework"), AssemblyBuilderAccess.Run);
            var module = builder.DefineDynamicModule("PresentationFramework");
            var location = module.DefineEnum("System.Windows.ResourceDictionaryLocation", TypeAttributes.Public, typeof(int));
            location.DefineLiteral("None", 0);
            location.DefineLiteral("SourceAssembly", 1);
            location.DefineLiteral("ExternalAssembly", 2);
            Type locationType = location.CreateType();
            var themeInfo = module.DefineType("System.Windows.ThemeInfoAttribute", TypeAttributes.Public, typeof(Attribute));
            var il = themeInfo.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { locationType, locationType }).GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(Attribute).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null));
            il.Emit(OpCodes.Ret);
            themeInfo.CreateType();
            assembly = builder;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => e.Name.StartsWith("PresentationFramework,") ? assembly : null;
        }
    }
}
