#pragma warning disable 1591
// The app's resource ids (Resources/layout, Resources/drawable and the view ids in the layouts), keeping the numbers
// the code uses.

namespace TorleLin.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int fontawesome_icon_font = 2130837600;
			public const int material_icon_font = 2130837601;
			public const int player_pause = 2130837855;
			public const int player_play = 2130837856;
			public const int player_volume = 2130837859;

			private Drawable()
			{
			}
		}

		public partial class Id
		{
			public const int top_layout = 2131492895;
			public const int title = 2131492961;
			public const int prev = 2131493033;
			public const int play = 2131493035;
			public const int next = 2131493037;
			public const int seekbar = 2131493066;
			public const int video_view = 2131493121;
			public const int loading_layout = 2131493122;
			public const int loading_text = 2131493123;
			public const int volume_layout = 2131493124;
			public const int volume_icon = 2131493125;
			public const int volume_text = 2131493126;
			public const int back = 2131493127;
			public const int bottom_layout = 2131493128;
			public const int now_time = 2131493130;
			public const int total_time = 2131493131;
			public const int size = 2131493133;
			public const int @lock = 2131493136;
			public const int logo_text = 2131493137;
			public const int unlock = 2131493138;

			private Id()
			{
			}
		}

		public partial class Layout
		{
			public const int player = 2130903123;

			private Layout()
			{
			}
		}
	}
}
