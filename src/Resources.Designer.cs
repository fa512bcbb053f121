namespace DoodleJump
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DoodleJump.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static byte[] GetBytes(string name)
        {
            return (byte[])ResourceManager.GetObject(name, resourceCulture);
        }

        internal static byte[] font_doodle_large { get { return GetBytes("font_doodle_large"); } }
        internal static byte[] font_doodle_medium { get { return GetBytes("font_doodle_medium"); } }
        internal static byte[] font_doodle_small { get { return GetBytes("font_doodle_small"); } }
        internal static byte[] font_doodle_small_bold { get { return GetBytes("font_doodle_small_bold"); } }
        internal static byte[] font_info { get { return GetBytes("font_info"); } }
        internal static byte[] image_background { get { return GetBytes("image_background"); } }
        internal static byte[] image_blank_button { get { return GetBytes("image_blank_button"); } }
        internal static byte[] image_bullet { get { return GetBytes("image_bullet"); } }
        internal static byte[] image_controls_box { get { return GetBytes("image_controls_box"); } }
        internal static byte[] image_doodle_jump { get { return GetBytes("image_doodle_jump"); } }
        internal static byte[] image_game_over { get { return GetBytes("image_game_over"); } }
        internal static byte[] image_guy_left { get { return GetBytes("image_guy_left"); } }
        internal static byte[] image_guy_left_crouch { get { return GetBytes("image_guy_left_crouch"); } }
        internal static byte[] image_guy_nose { get { return GetBytes("image_guy_nose"); } }
        internal static byte[] image_guy_shoot { get { return GetBytes("image_guy_shoot"); } }
        internal static byte[] image_guy_shoot_crouch { get { return GetBytes("image_guy_shoot_crouch"); } }
        internal static byte[] image_help { get { return GetBytes("image_help"); } }
        internal static byte[] image_jetpack_frame01 { get { return GetBytes("image_jetpack_frame01"); } }
        internal static byte[] image_jetpack_frame02 { get { return GetBytes("image_jetpack_frame02"); } }
        internal static byte[] image_jetpack_frame03 { get { return GetBytes("image_jetpack_frame03"); } }
        internal static byte[] image_jetpack_frame04 { get { return GetBytes("image_jetpack_frame04"); } }
        internal static byte[] image_jetpack_frame05 { get { return GetBytes("image_jetpack_frame05"); } }
        internal static byte[] image_jetpack_frame06 { get { return GetBytes("image_jetpack_frame06"); } }
        internal static byte[] image_jetpack_frame07 { get { return GetBytes("image_jetpack_frame07"); } }
        internal static byte[] image_jetpack_frame08 { get { return GetBytes("image_jetpack_frame08"); } }
        internal static byte[] image_jetpack_frame09 { get { return GetBytes("image_jetpack_frame09"); } }
        internal static byte[] image_jetpack_frame10 { get { return GetBytes("image_jetpack_frame10"); } }
        internal static byte[] image_keyboard { get { return GetBytes("image_keyboard"); } }
        internal static byte[] image_lock_closed { get { return GetBytes("image_lock_closed"); } }
        internal static byte[] image_lock_open { get { return GetBytes("image_lock_open"); } }
        internal static byte[] image_menu { get { return GetBytes("image_menu"); } }
        internal static byte[] image_menu_on { get { return GetBytes("image_menu_on"); } }
        internal static byte[] image_monster01 { get { return GetBytes("image_monster01"); } }
        internal static byte[] image_monster02 { get { return GetBytes("image_monster02"); } }
        internal static byte[] image_monster03 { get { return GetBytes("image_monster03"); } }
        internal static byte[] image_mouse { get { return GetBytes("image_mouse"); } }
        internal static byte[] image_pause { get { return GetBytes("image_pause"); } }
        internal static byte[] image_pause_cover { get { return GetBytes("image_pause_cover"); } }
        internal static byte[] image_paused { get { return GetBytes("image_paused"); } }
        internal static byte[] image_plat01 { get { return GetBytes("image_plat01"); } }
        internal static byte[] image_plat02 { get { return GetBytes("image_plat02"); } }
        internal static byte[] image_plat02_broken { get { return GetBytes("image_plat02_broken"); } }
        internal static byte[] image_plat03 { get { return GetBytes("image_plat03"); } }
        internal static byte[] image_plat04 { get { return GetBytes("image_plat04"); } }
        internal static byte[] image_plat05 { get { return GetBytes("image_plat05"); } }
        internal static byte[] image_plat06 { get { return GetBytes("image_plat06"); } }
        internal static byte[] image_plat07 { get { return GetBytes("image_plat07"); } }
        internal static byte[] image_play { get { return GetBytes("image_play"); } }
        internal static byte[] image_play_again_on { get { return GetBytes("image_play_again_on"); } }
        internal static byte[] image_play_on { get { return GetBytes("image_play_on"); } }
        internal static byte[] image_playagain { get { return GetBytes("image_playagain"); } }
        internal static byte[] image_resume { get { return GetBytes("image_resume"); } }
        internal static byte[] image_resume_on { get { return GetBytes("image_resume_on"); } }
        internal static byte[] image_spring_down { get { return GetBytes("image_spring_down"); } }
        internal static byte[] image_spring_up { get { return GetBytes("image_spring_up"); } }
        internal static byte[] image_top_score { get { return GetBytes("image_top_score"); } }
        internal static byte[] image_your_score { get { return GetBytes("image_your_score"); } }
        internal static byte[] sound_gameover { get { return GetBytes("sound_gameover"); } }
        internal static byte[] sound_hole { get { return GetBytes("sound_hole"); } }
        internal static byte[] sound_jetpack { get { return GetBytes("sound_jetpack"); } }
        internal static byte[] sound_monster_approach { get { return GetBytes("sound_monster_approach"); } }
        internal static byte[] sound_monster_crash { get { return GetBytes("sound_monster_crash"); } }
        internal static byte[] sound_monster_jump { get { return GetBytes("sound_monster_jump"); } }
        internal static byte[] sound_monster_shoot { get { return GetBytes("sound_monster_shoot"); } }
        internal static byte[] sound_plat01 { get { return GetBytes("sound_plat01"); } }
        internal static byte[] sound_plat02 { get { return GetBytes("sound_plat02"); } }
        internal static byte[] sound_plat03 { get { return GetBytes("sound_plat03"); } }
        internal static byte[] sound_plat04 { get { return GetBytes("sound_plat04"); } }
        internal static byte[] sound_plat05 { get { return GetBytes("sound_plat05"); } }
        internal static byte[] sound_plat08_01 { get { return GetBytes("sound_plat08_01"); } }
        internal static byte[] sound_plat08_02 { get { return GetBytes("sound_plat08_02"); } }
        internal static byte[] sound_propeller { get { return GetBytes("sound_propeller"); } }
        internal static byte[] sound_shoot01 { get { return GetBytes("sound_shoot01"); } }
        internal static byte[] sound_shoot02 { get { return GetBytes("sound_shoot02"); } }
        internal static byte[] sound_springshoes { get { return GetBytes("sound_springshoes"); } }
        internal static byte[] sound_ufo { get { return GetBytes("sound_ufo"); } }
        internal static byte[] sound_ufo_abduct { get { return GetBytes("sound_ufo_abduct"); } }
        internal static byte[] sound_ufo_destroy { get { return GetBytes("sound_ufo_destroy"); } }
    }
}
