#pragma warning disable 1591

namespace MobileSMARTS {
	public partial class Resource {
		public partial class Drawable {
			public const int ic_barcode_scan = 2131231100;
		}

		public partial class Layout {
			public const int main_drawer = 2131492892;
			public const int main_left_panel = 2131492893;
			public const int nav_header = 2131492972;
		}

		public partial class Id {
			public const int content_main = 2131296392;
			public const int drawer_layout = 2131296435;
			public const int navigation_menu = 2131296585;
			public const int toolbar = 2131296788;
			public const int nav_header_subtitle = 2131296808;
			public const int nav_header_title = 2131296809;
		}
	}
}
#pragma warning restore 1591
