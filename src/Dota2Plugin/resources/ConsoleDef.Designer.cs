using System.Runtime.CompilerServices;

namespace Dota2Plugin.resources {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConsoleDef {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConsoleDef() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (ConsoleDef.IsSameReference(ConsoleDef.resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dota2Plugin.resources.ConsoleDef", ConsoleDef.TypeFromHandle(typeof(ConsoleDef).TypeHandle).Assembly);
                    ConsoleDef.resourceMan = temp;
                }
                return ConsoleDef.resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ConsoleDef.resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                ConsoleDef.resourceCulture = value;
            }
        }
        
        internal static string alwaysIcon {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36284), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string cameraSpeed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36308), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string commandList {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36334), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string flyingHeight {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36360), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string forceAttack {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36388), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string healthMarker {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36414), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string herolink {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36442), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string heroname {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36462), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string heroSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36482), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_0 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36502), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_1 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36514), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36526), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_3 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36538), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_4 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36550), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_5 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36562), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_6 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36574), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string KP_7 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36586), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string nameColor {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36598), ConsoleDef.resourceCulture)));
            }
        }

        internal static string rangeDisplay {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36620), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string screenShake {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36648), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string showIcon {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36674), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string simpleColorHero {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36694), ConsoleDef.resourceCulture)));
            }
        }
        
        internal static string skillRange {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((string)(ConsoleDef.GetResourceString(ConsoleDef.GetResourceManager(), global::App.Interop.ResourceLoader.DecodeResourceString(36728), ConsoleDef.resourceCulture)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameReference(object e, object f) {
            return object.ReferenceEquals(e, f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Type TypeFromHandle(global::System.RuntimeTypeHandle e) {
            return global::System.Type.GetTypeFromHandle(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceManager() {
            return ConsoleDef.ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object e, object f, object k) {
            return ((global::System.Resources.ResourceManager)(e)).GetString((string)(f), (global::System.Globalization.CultureInfo)(k));
        }
    }
}
