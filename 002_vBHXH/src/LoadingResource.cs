namespace vBHXH {
    /// <summary>
    ///   Lớp tài nguyên chuỗi được định kiểu mạnh, dùng để tra cứu bản địa hóa các chuỗi, v.v.
    /// </summary>
    // Lớp này được MSBuild thế hệ Lớp Tài nguyên thông qua một công cụ như ResGen hoặc Trình xây dựng Trình biên dịch Thế hệ Tài nguyên Được quản lý
    // Để thêm hoặc loại bỏ một thành viên, hãy chỉnh sửa tệp .ResX sau đó chạy lại ResGen
    // với tùy chọn /str của nó hoặc xây dựng lại dự án VS của họ.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LoadingResource {
        
        /// <summary>
        /// Created on first use by the ResourceManager getter and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set. While null, lookups use the current thread's
        /// CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LoadingResource() {
        }
        
        /// <summary>
        ///   Trả về thể hiện ResourceManager được lưu trong bộ nhớ cache của lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name, which is the root
                    // namespace plus the class name. If it differs, every lookup fails at run
                    // time, not at build time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("vBHXH.LoadingResource", typeof(LoadingResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Hãy ghi đè thuộc tính CurrentUICulture của luồng hiện tại cho tất cả
        ///   các tác vụ tra cứu tài nguyên bằng cách sử dụng lớp tài nguyên chuỗi được định kiểu mạnh này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null unless a caller has set a culture. Null means the thread UI culture
                // decides.
                return resourceCulture;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Applies to all later lookups through this class on every thread, because the
                // field is static.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi được bản địa hóa.
        /// </summary>
        internal static string CheckNo {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key must match the name in the .resx file. A missing key yields null, not an
                // exception, so the status text would silently be empty.
                return ResourceManager.GetString("CheckNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi được bản địa hóa.
        /// </summary>
        internal static string Send {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi được bản địa hóa.
        /// </summary>
        internal static string Signing {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Signing", resourceCulture);
            }
        }
    }
}
