namespace CalroNor.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Ce document a éLé généré automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalroNor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cross_xsmall {
            get {
                object obj = ResourceManager.GetObject("cross_xsmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_icon {
            get {
                object obj = ResourceManager.GetObject("Error_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GIMP Palette
        ///Name: bass_ground
        ///Columns: 16
        ///# Simply the 256 valid colors.
        ///
        ///0     0     0	Index  00h
        ///0     0    64	Index  01h
        ///0     0   128	Index  02h
        ///0     0   192	Index  03h
        ///0     0   255	Index  04h
        ///72   72   72	Index  05h
        ///72   72   72	Index  06h
        ///72   72   72	Index  07h
        ///72   72   72	Index  08h
        ///72   72   72	Index  09h
        ///160   0   48	Index  0Ah
        ///160   0   96	Index  0Bh
        ///240   0   48	Index  0Ch
        ///240   0    0	Index  0Dh
        ///160   32   96	Index  0Eh
        ///64   16   48	Index  0Fh
        ///48   16    0	Index  10h
        ///64   32    0	Index  11h
        ///72   72   72	Index  12h
        ///240  96    0	Index  13h
        ///160  64   48	Index  14h
        ///240  64    0	Index  15h
        ///208  [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string palette {
            get {
                return ResourceManager.GetString("palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {
        ///  &quot;Entity&quot;: {
        ///    &quot;FileName&quot;: &quot;&quot;,
        ///    &quot;Elements&quot;: 2,
        ///    &quot;MagicNumber&quot;: &quot;0067&quot;,
        ///    &quot;Subelements&quot;: 1
        ///  },
        ///  &quot;SubEntity&quot;: {
        ///    &quot;offsets&quot;: [
        ///      &quot;514&quot;,
        ///      &quot;8cc&quot;
        ///    ],
        ///    &quot;Count&quot;: 1
        ///  },
        ///  &quot;offsets&quot;: [
        ///    &quot;72&quot;,
        ///    &quot;100&quot;,
        ///    &quot;4&quot;,
        ///    &quot;4&quot;,
        ///    &quot;0&quot;,
        ///    &quot;0&quot;
        ///  ],
        ///  &quot;truePalShort&quot;: [
        ///    [
        ///      &quot;0000&quot;,
        ///      &quot;0020&quot;,
        ///      &quot;0842&quot;,
        ///      &quot;2044&quot;,
        ///      &quot;5886&quot;,
        ///      &quot;90a8&quot;,
        ///      &quot;d0aa&quot;,
        ///      &quot;efaa&quot;,
        ///      &quot;20a5&quot;,
        ///      &quot;80a3&quot;,
        ///      &quot;e0a2&quot;,
        ///      &quot;c0c0&quot;,
        ///      &quot;e0e0&quot;,
        ///      &quot;ffc0&quot;,
        ///      &quot;3203&quot;,
        ///      &quot;a103&quot;,
        ///      &quot;040b&quot;,
        ///      &quot;b00b&quot;,
        ///      &quot;010c&quot;,
        ///      &quot;750f&quot;,
        ///      &quot;2f10&quot;,
        ///     [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string schema {
            get {
                return ResourceManager.GetString("schema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Warning_icon {
            get {
                object obj = ResourceManager.GetObject("Warning_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
