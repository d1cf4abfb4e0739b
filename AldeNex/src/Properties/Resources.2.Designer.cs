namespace AldeNex.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AldeNex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap AC_Event_Logger {
            get {
                object obj = ResourceManager.GetObject("AC_Event_Logger", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap advance_brarivan_mouseover {
            get {
                object obj = ResourceManager.GetObject("advance_brarivan_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap advance_brarivan_normal {
            get {
                object obj = ResourceManager.GetObject("advance_brarivan_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap barometric {
            get {
                object obj = ResourceManager.GetObject("barometric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap clone_settings_mouseover {
            get {
                object obj = ResourceManager.GetObject("clone_settings_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap clone_settings_normal {
            get {
                object obj = ResourceManager.GetObject("clone_settings_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Extreme {
            get {
                object obj = ResourceManager.GetObject("Extreme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Extreme_Logger_Dual_Probe {
            get {
                object obj = ResourceManager.GetObject("Extreme_Logger_Dual_Probe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap live_data_disable {
            get {
                object obj = ResourceManager.GetObject("live_data_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap live_data_mouseover {
            get {
                object obj = ResourceManager.GetObject("live_data_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap live_data_normal {
            get {
                object obj = ResourceManager.GetObject("live_data_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap logger_setup__normal {
            get {
                object obj = ResourceManager.GetObject("logger_setup__normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap logger_setup_disable {
            get {
                object obj = ResourceManager.GetObject("logger_setup_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap logger_setup_mouseover {
            get {
                object obj = ResourceManager.GetObject("logger_setup_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap manage_data_mouseover {
            get {
                object obj = ResourceManager.GetObject("manage_data_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap manage_data_normal {
            get {
                object obj = ResourceManager.GetObject("manage_data_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Pressure_Display {
            get {
                object obj = ResourceManager.GetObject("Pressure_Display", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Pressure_NO_Display {
            get {
                object obj = ResourceManager.GetObject("Pressure_NO_Display", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Pressure_Transmitter {
            get {
                object obj = ResourceManager.GetObject("Pressure_Transmitter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap record_later_mouseover {
            get {
                object obj = ResourceManager.GetObject("record_later_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap record_later_normal {
            get {
                object obj = ResourceManager.GetObject("record_later_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Resume_MouseOver {
            get {
                object obj = ResourceManager.GetObject("Resume_MouseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Resume_normal {
            get {
                object obj = ResourceManager.GetObject("Resume_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap retrive_data_disable {
            get {
                object obj = ResourceManager.GetObject("retrive_data_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap retrive_data_mouseover {
            get {
                object obj = ResourceManager.GetObject("retrive_data_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap retrive_data_normal {
            get {
                object obj = ResourceManager.GetObject("retrive_data_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Rugged {
            get {
                object obj = ResourceManager.GetObject("Rugged", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap send_config_mouseover {
            get {
                object obj = ResourceManager.GetObject("send_config_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap send_config_normal {
            get {
                object obj = ResourceManager.GetObject("send_config_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap start_recording_disable {
            get {
                object obj = ResourceManager.GetObject("start_recording_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap start_recording_mouseover {
            get {
                object obj = ResourceManager.GetObject("start_recording_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap start_recording_normal {
            get {
                object obj = ResourceManager.GetObject("start_recording_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap stop_recording_disable {
            get {
                object obj = ResourceManager.GetObject("stop_recording_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap stop_recording_mouseover {
            get {
                object obj = ResourceManager.GetObject("stop_recording_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap stop_recording_normal {
            get {
                object obj = ResourceManager.GetObject("stop_recording_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Temp_No_Display {
            get {
                object obj = ResourceManager.GetObject("Temp_No_Display", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Temp_Only {
            get {
                object obj = ResourceManager.GetObject("Temp_Only", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static byte[] AldeNex {
            get {
                object obj = ResourceManager.GetObject("AldeNex", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static System.Drawing.Bitmap view_saved_data_file_mouseover {
            get {
                object obj = ResourceManager.GetObject("view_saved_data_file_mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap view_saved_data_file_normal {
            get {
                object obj = ResourceManager.GetObject("view_saved_data_file_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
