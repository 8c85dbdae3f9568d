using System;
using System.Reflection;
using System.Reflection.Emit;

namespace GALRILOR.Tests
{
    // Mono has no PresentationFramework or PresentationCore, yet GALRILOR names some of their
    // types outside any window: the assembly attribute ThemeInfo, which every ResourceManager on
    // GALRILOR reads, the GridLength and SolidColorBrush settings, which Settings reflects on, App's base
    // class, the converters' interface, MessageBox.Show, and Window with the controls that WebSearchForm's and ISBNExistsWindow's fields name.
    // This hands Mono tiny in-memory assemblies holding just those types, so the program's texts,
    // resources and settings can be read in tests (and examples/PluginSearch, which links this file). On .NET Framework it does nothing.
    internal static class MonoPresentationFramework
    {
        private static Assembly framework, core;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            if (Type.GetType("Mono.Runtime") == null || framework != null)
                return;
            ModuleBuilder module = Define("PresentationFramework", out framework);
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
            module.DefineType("System.Windows.GridLength", TypeAttributes.Public | TypeAttributes.Sealed, typeof(ValueType)).CreateType();
            // App derives from Application, and the converters implement IValueConverter.
            module.DefineType("System.Windows.Application", TypeAttributes.Public).CreateType();
            // WebSearchForm and ISBNExistsWindow, Windows, hold the static WebSearchResultToGALRILORBook and FindBooks;
            // their fields name these controls.
            module.DefineType("System.Windows.Window", TypeAttributes.Public).CreateType();
            foreach (string control in new[] { "Button", "DataGrid", "ListBox", "ListView", "TextBlock", "TextBox" })
                module.DefineType("System.Windows.Controls." + control, TypeAttributes.Public).CreateType();
            var converter = module.DefineType("System.Windows.Data.IValueConverter", TypeAttributes.Public | TypeAttributes.Interface | TypeAttributes.Abstract);
            foreach (string name in new[] { "Convert", "ConvertBack" })
                converter.DefineMethod(name, MethodAttributes.Public | MethodAttributes.Abstract | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                    typeof(object), new[] { typeof(object), typeof(Type), typeof(object), typeof(System.Globalization.CultureInfo) });
            converter.CreateType();
            // GALRILORBook.Save tells of the 50-book limit in a MessageBox: this Show only keeps the text.
            Type[] box = new Type[3];
            string[] names = { "MessageBoxButton", "MessageBoxImage", "MessageBoxResult" };
            for (int i = 0; i < 3; i++)
                box[i] = module.DefineEnum("System.Windows." + names[i], TypeAttributes.Public, typeof(int)).CreateType();
            var messageBox = module.DefineType("System.Windows.MessageBox", TypeAttributes.Public);
            var text = messageBox.DefineField("Text", typeof(string), FieldAttributes.Public | FieldAttributes.Static);
            il = messageBox.DefineMethod("Show", MethodAttributes.Public | MethodAttributes.Static, box[2], new[] { typeof(string), typeof(string), box[0], box[1] }).GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Stsfld, text);
            il.Emit(OpCodes.Ldc_I4_1);
            il.Emit(OpCodes.Ret);
            messageBox.CreateType();
            Define("PresentationCore", out core).DefineType("System.Windows.Media.SolidColorBrush", TypeAttributes.Public).CreateType();
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                e.Name.StartsWith("PresentationFramework,") ? framework : e.Name.StartsWith("PresentationCore,") ? core : null;
        }

        private static ModuleBuilder Define(string name, out Assembly assembly)
        {
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Run);
            assembly = builder;
            return builder.DefineDynamicModule(name);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // net48 lacks it; the compiler only needs the name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
