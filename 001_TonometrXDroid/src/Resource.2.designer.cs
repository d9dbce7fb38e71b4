#pragma warning disable 1591

namespace TonometrX.Droid {
	
	
	public partial class Resource {
		
		/// <summary>
		///  Style resources.
		///  </summary>
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
