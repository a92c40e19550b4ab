namespace A
{
    using System;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Drawing;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class DH
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        // Methods
        internal DH()
        {
        }

        // Properties
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = TRU.J(JH.J(45854), ZRU.J(XS.J(WSU.H())));
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static Bitmap AC {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45863), resourceCulture));
            }
        }

        internal static Bitmap Address2 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45868), resourceCulture));
            }
        }

        internal static Bitmap arrow {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45885), resourceCulture));
            }
        }

        internal static Bitmap arrow_right {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45896), resourceCulture));
            }
        }

        internal static Bitmap arrowDown {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45919), resourceCulture));
            }
        }

        internal static Bitmap arrowUp {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45938), resourceCulture));
            }
        }

        internal static Bitmap Artboard_22_copy {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45953), resourceCulture));
            }
        }

        internal static Bitmap Artboard_25 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(45986), resourceCulture));
            }
        }

        internal static Bitmap Artboard_37 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46009), resourceCulture));
            }
        }

        internal static Bitmap Artboard_72 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46032), resourceCulture));
            }
        }

        internal static Bitmap Artboard_72_copy {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46055), resourceCulture));
            }
        }

        internal static Bitmap Artboard_85 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46088), resourceCulture));
            }
        }

        internal static Bitmap Artboard_86 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46111), resourceCulture));
            }
        }

        internal static Bitmap Artboard_87 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46134), resourceCulture));
            }
        }

        internal static Bitmap btnCalendar_leave {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46157), resourceCulture));
            }
        }

        internal static Bitmap btnCalendar_Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46192), resourceCulture));
            }
        }

        internal static Bitmap btnCalendar_Select {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46225), resourceCulture));
            }
        }

        internal static Bitmap calendar {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46262), resourceCulture));
            }
        }

        internal static Bitmap Camera_Filter_None {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46279), resourceCulture));
            }
        }

        internal static Bitmap Camera_Filter_Off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46316), resourceCulture));
            }
        }

        internal static Bitmap Camera_Filter_On {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46351), resourceCulture));
            }
        }

        internal static Bitmap camera_off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46384), resourceCulture));
            }
        }

        internal static Bitmap camera_on {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46405), resourceCulture));
            }
        }

        internal static Bitmap Capture {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46424), resourceCulture));
            }
        }

        internal static Bitmap CaptureOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46439), resourceCulture));
            }
        }

        internal static Bitmap Close {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46462), resourceCulture));
            }
        }

        internal static Bitmap Close_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46473), resourceCulture));
            }
        }

        internal static Bitmap controlmeeting01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46490), resourceCulture));
            }
        }

        internal static Bitmap controlmeeting02 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46523), resourceCulture));
            }
        }

        internal static Bitmap ControlMeeting1_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46556), resourceCulture));
            }
        }

        internal static Bitmap ControlMeetingOn_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46593), resourceCulture));
            }
        }

        internal static Bitmap ConversationBox {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46632), resourceCulture));
            }
        }

        internal static Bitmap dateRecentCalls {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46663), resourceCulture));
            }
        }

        internal static Bitmap desktop {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46694), resourceCulture));
            }
        }

        internal static Bitmap DialapCall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46709), resourceCulture));
            }
        }

        internal static Bitmap DialapCallOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46730), resourceCulture));
            }
        }

        internal static Bitmap dialpad01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46759), resourceCulture));
            }
        }

        internal static Bitmap dialpad02 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46778), resourceCulture));
            }
        }

        internal static Bitmap DialPadOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46797), resourceCulture));
            }
        }

        internal static Bitmap DirectCallOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46820), resourceCulture));
            }
        }

        internal static Bitmap down {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46849), resourceCulture));
            }
        }

        internal static Bitmap Down_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46858), resourceCulture));
            }
        }

        internal static Bitmap DownOn_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46873), resourceCulture));
            }
        }

        internal static Bitmap dropButton {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46892), resourceCulture));
            }
        }

        internal static Bitmap EditRoom {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46913), resourceCulture));
            }
        }

        internal static Bitmap Empty {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(44431), resourceCulture));
            }
        }

        internal static Bitmap EmptyRoom_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46930), resourceCulture));
            }
        }

        internal static Bitmap EmptyRoom_01Small {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46955), resourceCulture));
            }
        }

        internal static Bitmap Enter {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(46990), resourceCulture));
            }
        }

        internal static Bitmap eye {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47001), resourceCulture));
            }
        }

        internal static Bitmap eye__1_ {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47008), resourceCulture));
            }
        }

        internal static Bitmap failed_call {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47023), resourceCulture));
            }
        }

        internal static Bitmap Favorite_Modirator {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47046), resourceCulture));
            }
        }

        internal static Bitmap Favorite_Off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47083), resourceCulture));
            }
        }

        internal static Bitmap Favorite_On {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47108), resourceCulture));
            }
        }

        internal static Bitmap Favorite_Participant {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47131), resourceCulture));
            }
        }

        internal static Bitmap FlotingInfoFormBackGround {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47172), resourceCulture));
            }
        }

        internal static Bitmap fullscreen {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47223), resourceCulture));
            }
        }

        internal static Bitmap fullscreen_back {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47244), resourceCulture));
            }
        }

        internal static Bitmap fullscreen_go {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47275), resourceCulture));
            }
        }

        internal static Bitmap fullscreenOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47302), resourceCulture));
            }
        }

        internal static Bitmap GreenDownArrow {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47331), resourceCulture));
            }
        }

        internal static Bitmap groupChatButton {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(10856), resourceCulture));
            }
        }

        internal static Bitmap hand {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47360), resourceCulture));
            }
        }

        internal static Bitmap hand_25 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47369), resourceCulture));
            }
        }

        internal static Bitmap Hand_Rise_Filter_Off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47384), resourceCulture));
            }
        }

        internal static Bitmap Hand_Rise_Filter_On {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47425), resourceCulture));
            }
        }

        internal static Bitmap Hardware {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47464), resourceCulture));
            }
        }

        internal static Bitmap HardwareOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47481), resourceCulture));
            }
        }

        internal static Bitmap help {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47506), resourceCulture));
            }
        }

        internal static System.Drawing.Icon icon {
            get {
                return ZSU.H(WRU.J(ERU.J(), JH.J(47515), resourceCulture));
            }
        }

        internal static Bitmap incoming_call {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47524), resourceCulture));
            }
        }

        internal static Bitmap info {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47551), resourceCulture));
            }
        }

        internal static Bitmap InRoom {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47560), resourceCulture));
            }
        }

        internal static Bitmap InRoomFull {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47573), resourceCulture));
            }
        }

        internal static Bitmap InRoomFullSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47594), resourceCulture));
            }
        }

        internal static Bitmap InRoomLocked {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47625), resourceCulture));
            }
        }

        internal static Bitmap InRoomLockedSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47650), resourceCulture));
            }
        }

        internal static Bitmap InRoomPinned {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47685), resourceCulture));
            }
        }

        internal static Bitmap InRoomPinnedSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47710), resourceCulture));
            }
        }

        internal static Bitmap InRoomSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47745), resourceCulture));
            }
        }

        internal static Bitmap internet_off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47768), resourceCulture));
            }
        }

        internal static Bitmap internet_on {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47793), resourceCulture));
            }
        }

        internal static Bitmap JoinRoom {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47816), resourceCulture));
            }
        }

        internal static Bitmap layoutOff {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47833), resourceCulture));
            }
        }

        internal static Bitmap layoutOnOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47852), resourceCulture));
            }
        }

        internal static Bitmap left {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47877), resourceCulture));
            }
        }

        internal static Bitmap line {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47886), resourceCulture));
            }
        }

        internal static Bitmap loading {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47895), resourceCulture));
            }
        }

        internal static Bitmap LockedPinnedRoomSmall_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47910), resourceCulture));
            }
        }

        internal static Bitmap LockedPinnedRoomSmall_01Small {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(47959), resourceCulture));
            }
        }

        internal static Bitmap LockRoomSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48018), resourceCulture));
            }
        }

        internal static Bitmap loding0000 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48045), resourceCulture));
            }
        }

        internal static Bitmap loding0001 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48066), resourceCulture));
            }
        }

        internal static Bitmap loding0002 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48087), resourceCulture));
            }
        }

        internal static Bitmap loding0003 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48108), resourceCulture));
            }
        }

        internal static Bitmap loding0004 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48129), resourceCulture));
            }
        }

        internal static Bitmap loding0005 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48150), resourceCulture));
            }
        }

        internal static Bitmap loding0006 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48171), resourceCulture));
            }
        }

        internal static Bitmap loding0007 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48192), resourceCulture));
            }
        }

        internal static Bitmap loding0008 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48213), resourceCulture));
            }
        }

        internal static Bitmap loding0009 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48234), resourceCulture));
            }
        }

        internal static Bitmap loding0010 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48255), resourceCulture));
            }
        }

        internal static Bitmap loding0011 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48276), resourceCulture));
            }
        }

        internal static Bitmap loding0012 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48297), resourceCulture));
            }
        }

        internal static Bitmap loding0013 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48318), resourceCulture));
            }
        }

        internal static Bitmap loding0014 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48339), resourceCulture));
            }
        }

        internal static Bitmap loding0015 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48360), resourceCulture));
            }
        }

        internal static Bitmap loding0016 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48381), resourceCulture));
            }
        }

        internal static Bitmap loding0017 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48402), resourceCulture));
            }
        }

        internal static Bitmap loding0018 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48423), resourceCulture));
            }
        }

        internal static Bitmap loding0019 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48444), resourceCulture));
            }
        }

        internal static Bitmap loding0020 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48465), resourceCulture));
            }
        }

        internal static Bitmap loding0021 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48486), resourceCulture));
            }
        }

        internal static Bitmap loding0022 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48507), resourceCulture));
            }
        }

        internal static Bitmap loding0023 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48528), resourceCulture));
            }
        }

        internal static Bitmap loding0024 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48549), resourceCulture));
            }
        }

        internal static Bitmap loding0025 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48570), resourceCulture));
            }
        }

        internal static Bitmap loding0026 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48591), resourceCulture));
            }
        }

        internal static Bitmap loding0027 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48612), resourceCulture));
            }
        }

        internal static Bitmap loding0028 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48633), resourceCulture));
            }
        }

        internal static Bitmap loding0029 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48654), resourceCulture));
            }
        }

        internal static Bitmap loding0030 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48675), resourceCulture));
            }
        }

        internal static Bitmap loding0031 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48696), resourceCulture));
            }
        }

        internal static Bitmap loding0032 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48717), resourceCulture));
            }
        }

        internal static Bitmap loding0033 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48738), resourceCulture));
            }
        }

        internal static Bitmap loding0034 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48759), resourceCulture));
            }
        }

        internal static Bitmap loding0035 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48780), resourceCulture));
            }
        }

        internal static Bitmap loding0036 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48801), resourceCulture));
            }
        }

        internal static Bitmap loding0037 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48822), resourceCulture));
            }
        }

        internal static Bitmap loding0038 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48843), resourceCulture));
            }
        }

        internal static Bitmap loding0039 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48864), resourceCulture));
            }
        }

        internal static Bitmap loding0040 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48885), resourceCulture));
            }
        }

        internal static Bitmap loding0041 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48906), resourceCulture));
            }
        }

        internal static Bitmap loding0042 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48927), resourceCulture));
            }
        }

        internal static Bitmap loding0043 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48948), resourceCulture));
            }
        }

        internal static Bitmap loding0044 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48969), resourceCulture));
            }
        }

        internal static Bitmap loding0045 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(48990), resourceCulture));
            }
        }

        internal static Bitmap loding0046 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49011), resourceCulture));
            }
        }

        internal static Bitmap loding0047 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49032), resourceCulture));
            }
        }

        internal static Bitmap loding0048 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49053), resourceCulture));
            }
        }

        internal static Bitmap loding0049 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49074), resourceCulture));
            }
        }

        internal static Bitmap logo_minolor_video {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49095), resourceCulture));
            }
        }

        internal static Bitmap logos {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(10240), resourceCulture));
            }
        }

        internal static Bitmap LogoMinolorCorporate {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49130), resourceCulture));
            }
        }

        internal static Bitmap LogoUserPage {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49169), resourceCulture));
            }
        }

        internal static Bitmap LogOut_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49194), resourceCulture));
            }
        }

        internal static Bitmap LogOutOn_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49213), resourceCulture));
            }
        }

        internal static Bitmap MeetingOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49236), resourceCulture));
            }
        }

        internal static Bitmap mic {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(15289), resourceCulture));
            }
        }

        internal static Bitmap micMute {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49259), resourceCulture));
            }
        }

        internal static Bitmap Microphone_Filter_None {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49274), resourceCulture));
            }
        }

        internal static Bitmap Microphone_Filter_Off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49319), resourceCulture));
            }
        }

        internal static Bitmap Microphone_Filter_On {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49362), resourceCulture));
            }
        }

        internal static Bitmap Minimize_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49403), resourceCulture));
            }
        }

        internal static Bitmap MinimzeOn_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49426), resourceCulture));
            }
        }

        internal static Bitmap n0 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49451), resourceCulture));
            }
        }

        internal static Bitmap n1 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49456), resourceCulture));
            }
        }

        internal static Bitmap n2 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49461), resourceCulture));
            }
        }

        internal static Bitmap n3 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49466), resourceCulture));
            }
        }

        internal static Bitmap n4 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49471), resourceCulture));
            }
        }

        internal static Bitmap n5 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49476), resourceCulture));
            }
        }

        internal static Bitmap n6 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49481), resourceCulture));
            }
        }

        internal static Bitmap n7 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49486), resourceCulture));
            }
        }

        internal static Bitmap n8 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49491), resourceCulture));
            }
        }

        internal static Bitmap n9 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49496), resourceCulture));
            }
        }

        internal static Bitmap Network {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(2649), resourceCulture));
            }
        }

        internal static Bitmap NetworkIver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49501), resourceCulture));
            }
        }

        internal static Bitmap Number0Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49524), resourceCulture));
            }
        }

        internal static Bitmap Number1Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49547), resourceCulture));
            }
        }

        internal static Bitmap Number2Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49570), resourceCulture));
            }
        }

        internal static Bitmap Number3Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49593), resourceCulture));
            }
        }

        internal static Bitmap Number4Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49616), resourceCulture));
            }
        }

        internal static Bitmap Number5Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49639), resourceCulture));
            }
        }

        internal static Bitmap Number6Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49662), resourceCulture));
            }
        }

        internal static Bitmap Number7Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49685), resourceCulture));
            }
        }

        internal static Bitmap Number8Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49708), resourceCulture));
            }
        }

        internal static Bitmap Number9Over {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49731), resourceCulture));
            }
        }

        internal static Bitmap NumberHashtagOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49754), resourceCulture));
            }
        }

        internal static Bitmap NumberSetareOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49789), resourceCulture));
            }
        }

        internal static Bitmap numberSign {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49822), resourceCulture));
            }
        }

        internal static Bitmap OccupiedRoom_01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49843), resourceCulture));
            }
        }

        internal static Bitmap OccupiedRoom_01Small {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49874), resourceCulture));
            }
        }

        internal static Bitmap Options {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(25268), resourceCulture));
            }
        }

        internal static Bitmap OptionsOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49915), resourceCulture));
            }
        }

        internal static Bitmap outgoing_call {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49938), resourceCulture));
            }
        }

        internal static Bitmap PasRoomSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49965), resourceCulture));
            }
        }

        internal static Bitmap Password2 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(49990), resourceCulture));
            }
        }

        internal static Bitmap portal_off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50009), resourceCulture));
            }
        }

        internal static Bitmap portal_on {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50030), resourceCulture));
            }
        }

        internal static Bitmap Quality {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50049), resourceCulture));
            }
        }

        internal static Bitmap QualityOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50064), resourceCulture));
            }
        }

        internal static Bitmap RecIconOn {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50087), resourceCulture));
            }
        }

        internal static Bitmap right {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50106), resourceCulture));
            }
        }

        internal static Bitmap RoomFullSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50117), resourceCulture));
            }
        }

        internal static Bitmap RoomGreySmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50144), resourceCulture));
            }
        }

        internal static Bitmap RoomL {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50171), resourceCulture));
            }
        }

        internal static Bitmap RoomLP {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50182), resourceCulture));
            }
        }

        internal static Bitmap RoomOccuSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50195), resourceCulture));
            }
        }

        internal static Bitmap RoomP {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50222), resourceCulture));
            }
        }

        internal static Bitmap schedule_enter {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50233), resourceCulture));
            }
        }

        internal static Bitmap schedule_feature {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50262), resourceCulture));
            }
        }

        internal static Bitmap schedule_feature_owner {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50295), resourceCulture));
            }
        }

        internal static Bitmap schedule_now {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50340), resourceCulture));
            }
        }

        internal static Bitmap schedule_now_owner {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50365), resourceCulture));
            }
        }

        internal static Bitmap schedule_past {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50402), resourceCulture));
            }
        }

        internal static Bitmap schedule_past_owner {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50429), resourceCulture));
            }
        }

        internal static Bitmap SecuritySetting {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50468), resourceCulture));
            }
        }

        internal static Bitmap SecuritySettingOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50499), resourceCulture));
            }
        }

        internal static Bitmap selfview {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50538), resourceCulture));
            }
        }

        internal static Bitmap selfviewOn {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50555), resourceCulture));
            }
        }

        internal static Bitmap selfviewOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50576), resourceCulture));
            }
        }

        internal static Bitmap Setting {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50601), resourceCulture));
            }
        }

        internal static Bitmap setting01 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50616), resourceCulture));
            }
        }

        internal static Bitmap setting02 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50635), resourceCulture));
            }
        }

        internal static Bitmap SettingClicked {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50654), resourceCulture));
            }
        }

        internal static Bitmap SettingOnOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50683), resourceCulture));
            }
        }

        internal static Bitmap SettingsOff {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50710), resourceCulture));
            }
        }

        internal static Bitmap SettingsOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50733), resourceCulture));
            }
        }

        internal static Bitmap share {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50758), resourceCulture));
            }
        }

        internal static System.Drawing.Icon minolor {
            get {
                return ZSU.H(WRU.J(ERU.J(), JH.J(50769), resourceCulture));
            }
        }

        internal static Icon minolorBW {
            get {
                return ZSU.H(WRU.J(ERU.J(), JH.J(50782), resourceCulture));
            }
        }

        internal static Bitmap minolorText {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50799), resourceCulture));
            }
        }

        internal static Bitmap Show_password_0n {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50820), resourceCulture));
            }
        }

        internal static Bitmap Show_password_off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50853), resourceCulture));
            }
        }

        internal static Bitmap signal_off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50888), resourceCulture));
            }
        }

        internal static Bitmap signal_on {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50909), resourceCulture));
            }
        }

        internal static Bitmap SignOut {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50928), resourceCulture));
            }
        }

        internal static Bitmap SignOutOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50943), resourceCulture));
            }
        }

        internal static Bitmap speech {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50966), resourceCulture));
            }
        }

        internal static Bitmap star {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50979), resourceCulture));
            }
        }

        internal static Bitmap star_gold_24 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(50988), resourceCulture));
            }
        }

        internal static Bitmap StarehOff {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51013), resourceCulture));
            }
        }

        internal static Bitmap Status {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(19690), resourceCulture));
            }
        }

        internal static Bitmap StatusOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51032), resourceCulture));
            }
        }

        internal static Bitmap Stop {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(16131), resourceCulture));
            }
        }

        internal static Bitmap Stop_Hand {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51053), resourceCulture));
            }
        }

        internal static Bitmap StraehOn {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51072), resourceCulture));
            }
        }

        internal static Bitmap toggle {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51089), resourceCulture));
            }
        }

        internal static Bitmap Up {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51102), resourceCulture));
            }
        }

        internal static Bitmap up_off {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51107), resourceCulture));
            }
        }

        internal static Bitmap up_on {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51120), resourceCulture));
            }
        }

        internal static Bitmap User {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51131), resourceCulture));
            }
        }

        internal static Bitmap UserBusy {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51140), resourceCulture));
            }
        }

        internal static Bitmap UserBusySmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51157), resourceCulture));
            }
        }

        internal static Bitmap UserName2 {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51184), resourceCulture));
            }
        }

        internal static Bitmap UserOffline {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51203), resourceCulture));
            }
        }

        internal static Bitmap UserOfflineSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51226), resourceCulture));
            }
        }

        internal static Bitmap UserOnline {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51259), resourceCulture));
            }
        }

        internal static Bitmap UserOnlineSmall {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51280), resourceCulture));
            }
        }

        internal static Bitmap UserOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51311), resourceCulture));
            }
        }

        internal static Bitmap Version {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(30647), resourceCulture));
            }
        }

        internal static Bitmap VersionOver {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51328), resourceCulture));
            }
        }

        internal static Bitmap vertical_three_dots {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51351), resourceCulture));
            }
        }

        internal static Bitmap volume {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51390), resourceCulture));
            }
        }

        internal static Bitmap volumeMute {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51403), resourceCulture));
            }
        }

        internal static Bitmap webcam {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51424), resourceCulture));
            }
        }

        internal static Bitmap webcamMute {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51437), resourceCulture));
            }
        }

        internal static Bitmap WelcomePage {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51458), resourceCulture));
            }
        }

        internal static Bitmap zoom_in {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51481), resourceCulture));
            }
        }

        internal static Bitmap zoom_out {
            get {
                return KGU.H(WRU.J(ERU.J(), JH.J(51496), resourceCulture));
            }
        }
    }
}
