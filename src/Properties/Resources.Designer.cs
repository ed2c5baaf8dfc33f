namespace AppNetwork.Properties {
    /// <summary>
    ///   Một lớp ghi dữ liệu được mạnh kiểu dùng để tìm kiếm các chuỗi được bản địa hóa, v.v.
    /// </summary>
    // Lớp này đã được tự động sinh ra bởi lớp StronglyTypedResourceBuilder
    // thông qua một công cụ như ResGen hoặc Visual Studio.
    // Để thêm hoặc gỡ bỏ một thành viên, hãy chỉnh sửa tệp .ResX rồi chạy lại ResGen
    // với tùy chọn /str, hoặc xây dựng lại dự án VS của bạn.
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
        ///   Trả về thực thể ResourceManager được lưu cache bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AppNetwork.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện tại cho tất cả
        ///   các tra cứu tài nguyên bằng cách sử dụng lớp ghi dữ liệu được mạnh kiểu này.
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
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap _lock {
            get {
                object obj = ResourceManager.GetObject("lock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap align_cell_content_center_25px {
            get {
                object obj = ResourceManager.GetObject("align_cell_content_center_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap align_cell_content_left_25px {
            get {
                object obj = ResourceManager.GetObject("align_cell_content_left_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap align_cell_content_right_25px {
            get {
                object obj = ResourceManager.GetObject("align_cell_content_right_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap copy_25px {
            get {
                object obj = ResourceManager.GetObject("copy_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap database_export_24px {
            get {
                object obj = ResourceManager.GetObject("database_export_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap delete_24px {
            get {
                object obj = ResourceManager.GetObject("delete_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap domain_24px {
            get {
                object obj = ResourceManager.GetObject("domain_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap download_24px {
            get {
                object obj = ResourceManager.GetObject("download_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap fast_forward_25px {
            get {
                object obj = ResourceManager.GetObject("fast_forward_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap numbered_list_24px {
            get {
                object obj = ResourceManager.GetObject("numbered_list_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap opened_folder_24px {
            get {
                object obj = ResourceManager.GetObject("opened_folder_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap plus_math_25px {
            get {
                object obj = ResourceManager.GetObject("plus_math_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap rename_24px {
            get {
                object obj = ResourceManager.GetObject("rename_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap rename_25px {
            get {
                object obj = ResourceManager.GetObject("rename_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap reorder_25px {
            get {
                object obj = ResourceManager.GetObject("reorder_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap rewind_25px {
            get {
                object obj = ResourceManager.GetObject("rewind_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap rubiks_cube_25px {
            get {
                object obj = ResourceManager.GetObject("rubiks_cube_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap save_25px {
            get {
                object obj = ResourceManager.GetObject("save_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap settings_25px {
            get {
                object obj = ResourceManager.GetObject("settings_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap time_25px {
            get {
                object obj = ResourceManager.GetObject("time_25px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap upload_to_cloud_24px {
            get {
                object obj = ResourceManager.GetObject("upload_to_cloud_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên System.Drawing.Bitmap được bản địa hóa tương ứng.
        /// </summary>
        internal static System.Drawing.Bitmap user {
            get {
                object obj = ResourceManager.GetObject("user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
