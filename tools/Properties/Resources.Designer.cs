namespace tools.Properties {
        /// <summary>
        ///   一个强类型的资源类，用于查找本地化的字符串等。
        /// </summary>
        // 此类是由 StronglyTypedResourceBuilder
        // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
        // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
        // (以 /str 作为命令选项)，或重新生成 VS 项目。
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Resources {
            
            private static global::System.Resources.ResourceManager resourceMan;
            
            private static global::System.Globalization.CultureInfo resourceCulture;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Resources() {
            }
            
            /// <summary>
            ///   返回此类使用的缓存的 ResourceManager 实例。
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("tools.Properties.Resources", typeof(Resources).Assembly);
                        resourceMan = temp;
                    }
                    return resourceMan;
                }
            }
            
            /// <summary>
            ///   使用此强类型资源类，为所有资源查找
            ///   重写当前线程的 CurrentUICulture 属性。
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
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap _506EAA {
                get {
                    object obj = ResourceManager.GetObject("506EAA", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap bg1 {
                get {
                    object obj = ResourceManager.GetObject("bg1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap bg1_l {
                get {
                    object obj = ResourceManager.GetObject("bg1_l", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap bg1_r {
                get {
                    object obj = ResourceManager.GetObject("bg1_r", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap button1_left {
                get {
                    object obj = ResourceManager.GetObject("button1_left", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap button1_mid {
                get {
                    object obj = ResourceManager.GetObject("button1_mid", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap button1_right {
                get {
                    object obj = ResourceManager.GetObject("button1_right", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap button2_left {
                get {
                    object obj = ResourceManager.GetObject("button2_left", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap button2_mid {
                get {
                    object obj = ResourceManager.GetObject("button2_mid", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap button2_right {
                get {
                    object obj = ResourceManager.GetObject("button2_right", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap close_panel1 {
                get {
                    object obj = ResourceManager.GetObject("close_panel1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap close_panel2 {
                get {
                    object obj = ResourceManager.GetObject("close_panel2", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataAdd1_Def {
                get {
                    object obj = ResourceManager.GetObject("DataAdd1_Def", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataAdd1_MouseDown {
                get {
                    object obj = ResourceManager.GetObject("DataAdd1_MouseDown", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataAdd1_MouseEnter {
                get {
                    object obj = ResourceManager.GetObject("DataAdd1_MouseEnter", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataDel_MouseDown {
                get {
                    object obj = ResourceManager.GetObject("DataDel_MouseDown", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataDel1_Def {
                get {
                    object obj = ResourceManager.GetObject("DataDel1_Def", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataDel1_MouseEnter {
                get {
                    object obj = ResourceManager.GetObject("DataDel1_MouseEnter", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataEdit1_Def {
                get {
                    object obj = ResourceManager.GetObject("DataEdit1_Def", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataEdit1_MouseDown {
                get {
                    object obj = ResourceManager.GetObject("DataEdit1_MouseDown", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap DataEdit1_MouseEnter {
                get {
                    object obj = ResourceManager.GetObject("DataEdit1_MouseEnter", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap FormTabTitle_bg1 {
                get {
                    object obj = ResourceManager.GetObject("FormTabTitle_bg1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap FormTabTitle_bg2 {
                get {
                    object obj = ResourceManager.GetObject("FormTabTitle_bg2", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap len_h18 {
                get {
                    object obj = ResourceManager.GetObject("len_h18", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap len_h20 {
                get {
                    object obj = ResourceManager.GetObject("len_h20", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap more1 {
                get {
                    object obj = ResourceManager.GetObject("more1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyDateEditer_ToolStrip_bg {
                get {
                    object obj = ResourceManager.GetObject("MyDateEditer_ToolStrip_bg", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormClose_1 {
                get {
                    object obj = ResourceManager.GetObject("MyFormClose_1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormClose_2 {
                get {
                    object obj = ResourceManager.GetObject("MyFormClose_2", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormClose_3 {
                get {
                    object obj = ResourceManager.GetObject("MyFormClose_3", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormMainBgImg {
                get {
                    object obj = ResourceManager.GetObject("MyFormMainBgImg", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormMax_1 {
                get {
                    object obj = ResourceManager.GetObject("MyFormMax_1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormMax_2 {
                get {
                    object obj = ResourceManager.GetObject("MyFormMax_2", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormMax_3 {
                get {
                    object obj = ResourceManager.GetObject("MyFormMax_3", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormMin_1 {
                get {
                    object obj = ResourceManager.GetObject("MyFormMin_1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormMin_2 {
                get {
                    object obj = ResourceManager.GetObject("MyFormMin_2", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormMin_3 {
                get {
                    object obj = ResourceManager.GetObject("MyFormMin_3", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormTopLeft {
                get {
                    object obj = ResourceManager.GetObject("MyFormTopLeft", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormTopMid {
                get {
                    object obj = ResourceManager.GetObject("MyFormTopMid", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyFormTopRight {
                get {
                    object obj = ResourceManager.GetObject("MyFormTopRight", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyQQButton_bg_Left {
                get {
                    object obj = ResourceManager.GetObject("MyQQButton_bg_Left", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyQQButton_bg_mid {
                get {
                    object obj = ResourceManager.GetObject("MyQQButton_bg_mid", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyQQButton_bg_mid_clicked {
                get {
                    object obj = ResourceManager.GetObject("MyQQButton_bg_mid_clicked", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap MyQQButton_bg_right {
                get {
                    object obj = ResourceManager.GetObject("MyQQButton_bg_right", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap qqbg1 {
                get {
                    object obj = ResourceManager.GetObject("qqbg1", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap tab_close {
                get {
                    object obj = ResourceManager.GetObject("tab_close", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
            
            /// <summary>
            ///   查找 System.Drawing.Bitmap 类型的本地化资源。
            /// </summary>
            internal static System.Drawing.Bitmap tab_closing {
                get {
                    object obj = ResourceManager.GetObject("tab_closing", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }
        }
}
