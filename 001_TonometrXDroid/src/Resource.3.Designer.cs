#pragma warning disable 1591

namespace TonometrX.Droid {
	
	
	/// <summary>Androidアプリケーションリソースを公開する、アクセス可能なすべての識別子のヘルパークラス。</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.2.99.0")]
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public class Xml {
			
			/// <summary>AAPT リソース フラグメントからの Xml リソース ‘image_share_filepaths’。</summary>
			// aapt resource value: 0x7f110000
			public const int image_share_filepaths = 2131820544;
			
			/// <summary>AAPT リソース フラグメントからの Xml リソース ‘standalone_badge’。</summary>
			// aapt resource value: 0x7f110001
			public const int standalone_badge = 2131820545;
			
			/// <summary>AAPT リソース フラグメントからの Xml リソース ‘standalone_badge_gravity_bottom_end’。</summary>
			// aapt resource value: 0x7f110002
			public const int standalone_badge_gravity_bottom_end = 2131820546;
			
			/// <summary>AAPT リソース フラグメントからの Xml リソース ‘standalone_badge_gravity_bottom_start’。</summary>
			// aapt resource value: 0x7f110003
			public const int standalone_badge_gravity_bottom_start = 2131820547;
			
			/// <summary>AAPT リソース フラグメントからの Xml リソース ‘standalone_badge_gravity_top_start’。</summary>
			// aapt resource value: 0x7f110004
			public const int standalone_badge_gravity_top_start = 2131820548;
			
			/// <summary>AAPT リソース フラグメントからの Xml リソース ‘standalone_badge_offset’。</summary>
			// aapt resource value: 0x7f110005
			public const int standalone_badge_offset = 2131820549;
			
			/// <summary>AAPT リソース フラグメントからの Xml リソース ‘xamarin_essentials_fileprovider_file_paths’。</summary>
			// aapt resource value: 0x7f110006
			public const int xamarin_essentials_fileprovider_file_paths = 2131820550;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
