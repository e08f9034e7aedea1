/*
 * Connects the control program's signals to one ACM200 output, the one picked by the ID parameter.
 * Input pushes and changes become calls on the BLUSTREAM object, and most of those calls carry ID.
 * Most of these handlers also set the matching feedback output at once. In the other direction,
 * FunctionMain subscribes to three static ACM200 events, so every instance of this module hears
 * every event. Each event handler drops events whose type or ID is not this one's.
 * LogosSplusInitialize builds the signals and attaches the input handlers,
 * LogosSimplSharpInitialize creates BLUSTREAM, and FunctionMain then fills the MODES table that
 * the JOIN and TRANSMITTER handlers read.
 */
using System;
using System.Linq;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
// Custom Classes
using BelraTro;

namespace UserModule_BLUSTREAM_ACM200_RECEIVER
{
    /// <summary>
    /// One instance serves one ID. The input handlers send commands out through BLUSTREAM, while
    /// the three public event handlers copy device state back onto the outputs.
    /// </summary>
    public class UserModuleClass_BLUSTREAM_ACM200_RECEIVER : SplusObject
    {
        /// <summary>
        /// Static, so one lock is shared by every instance of this module. FunctionMain takes it
        /// around each += on the static ACM200 events, so subscriptions made by several instances
        /// at the same moment happen one at a time.
        /// </summary>
        static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
        
        /// <summary>
        /// Each constant is the key a digital input is built with and added to m_DigitalInputList
        /// under in LogosSplusInitialize, so a value here and the registration there must stay
        /// paired.
        /// </summary>
        const uint GUESTRECIEVERSTART__DigitalInput__ = 0;
        const uint GUESTRECIEVERSTOP__DigitalInput__ = 1;
        const uint FASTSWITCHING_ON__DigitalInput__ = 2;
        const uint FASTSWITCHING_OFF__DigitalInput__ = 3;
        const uint HDR_ON__DigitalInput__ = 4;
        const uint HDR_OFF__DigitalInput__ = 5;
        const uint STRETCH_ON__DigitalInput__ = 6;
        const uint STRETCH_OFF__DigitalInput__ = 7;
        const uint HDCP_MANAGE_ON__DigitalInput__ = 8;
        const uint HDCP_MANAGE_OFF__DigitalInput__ = 9;
        const uint MATRIX_MODE__DigitalInput__ = 10;
        const uint VIDEO_WALL_MODE__DigitalInput__ = 11;
        const uint RECEIVER_CEC__DigitalInput__ = 12;
        const uint REBOOT_RECEVIER__DigitalInput__ = 13;
        const uint JOIN__DigitalInput__ = 14;
        /// <summary>
        /// Analog and serial inputs share one numbering: the four analog inputs take 0 to 3 and the
        /// RECEIVERRS232 string input takes 4. Each is added to its own list, m_AnalogInputList or
        /// m_StringInputList, under that number.
        /// </summary>
        const uint TRANSMITTER__AnalogSerialInput__ = 0;
        const uint MODE__AnalogSerialInput__ = 1;
        const uint ROTATE__AnalogSerialInput__ = 2;
        const uint SCALER__AnalogSerialInput__ = 3;
        const uint RECEIVERRS232__AnalogSerialInput__ = 4;
        /// <summary>
        /// Digital outputs are numbered 0 to 6, independently of the input numbers.
        /// </summary>
        const uint GUESTMODEACTIVE__DigitalOutput__ = 0;
        const uint FASTSWITCHING_FB__DigitalOutput__ = 1;
        const uint HDR_FB__DigitalOutput__ = 2;
        const uint STRETCH_FB__DigitalOutput__ = 3;
        const uint HDCP_MANAGE_FB__DigitalOutput__ = 4;
        const uint MATRIX_MODE_FB__DigitalOutput__ = 5;
        const uint VIDEO_WALL_FB__DigitalOutput__ = 6;
        /// <summary>
        /// Analog and serial outputs also share one numbering: the nine analog outputs use 0 to 8
        /// and the five string outputs continue from 9 to 13.
        /// </summary>
        const uint SWITCHALL__AnalogSerialOutput__ = 0;
        const uint SWITCHVIDEO__AnalogSerialOutput__ = 1;
        const uint SWITCHAUDIO__AnalogSerialOutput__ = 2;
        const uint SWITCHIR__AnalogSerialOutput__ = 3;
        const uint SWITCHRS232__AnalogSerialOutput__ = 4;
        const uint SWITCHUSB__AnalogSerialOutput__ = 5;
        const uint SWITCHCEC__AnalogSerialOutput__ = 6;
        const uint ROTATE_FB__AnalogSerialOutput__ = 7;
        const uint SCALER_FB__AnalogSerialOutput__ = 8;
        const uint NAME__DOLLAR____AnalogSerialOutput__ = 9;
        const uint MODEL__DOLLAR____AnalogSerialOutput__ = 10;
        const uint IP__DOLLAR____AnalogSerialOutput__ = 11;
        const uint MAC_ADDR__DOLLAR____AnalogSerialOutput__ = 12;
        const uint FEEDBACK__AnalogSerialOutput__ = 13;
        /// <summary>
        /// Parameter keys start at 10 and are registered in m_ParameterList. Their values are read
        /// inside the handlers as ushorts, not cached.
        /// </summary>
        const uint ID__Parameter__ = 10;
        const uint AUTOMATRIXMODE__Parameter__ = 11;
        const uint AUTOJOINMODE__Parameter__ = 12;
        
        Crestron.Logos.SplusObjects.DigitalInput GUESTRECIEVERSTART;
        Crestron.Logos.SplusObjects.DigitalInput GUESTRECIEVERSTOP;
        Crestron.Logos.SplusObjects.DigitalInput FASTSWITCHING_ON;
        Crestron.Logos.SplusObjects.DigitalInput FASTSWITCHING_OFF;
        Crestron.Logos.SplusObjects.DigitalInput HDR_ON;
        Crestron.Logos.SplusObjects.DigitalInput HDR_OFF;
        Crestron.Logos.SplusObjects.DigitalInput STRETCH_ON;
        Crestron.Logos.SplusObjects.DigitalInput STRETCH_OFF;
        Crestron.Logos.SplusObjects.DigitalInput HDCP_MANAGE_ON;
        Crestron.Logos.SplusObjects.DigitalInput HDCP_MANAGE_OFF;
        Crestron.Logos.SplusObjects.DigitalInput MATRIX_MODE;
        Crestron.Logos.SplusObjects.DigitalInput VIDEO_WALL_MODE;
        Crestron.Logos.SplusObjects.DigitalInput RECEIVER_CEC;
        Crestron.Logos.SplusObjects.DigitalInput REBOOT_RECEVIER;
        Crestron.Logos.SplusObjects.DigitalInput JOIN;
        Crestron.Logos.SplusObjects.AnalogInput TRANSMITTER;
        /// <summary>
        /// MODE has no handler of its own. Its value is read only when JOIN is pushed, so changing
        /// MODE alone sends nothing.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput MODE;
        Crestron.Logos.SplusObjects.AnalogInput ROTATE;
        Crestron.Logos.SplusObjects.AnalogInput SCALER;
        /// <summary>
        /// Holds up to 256 characters, the same size as the TEMP buffer its change handler copies
        /// into.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput RECEIVERRS232;
        /// <summary>
        /// Feedback outputs are driven from two places. The on/off push handlers set them right
        /// after sending the command, and ONRECEIVEREVENT later overwrites them with whatever the
        /// device event reports.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput GUESTMODEACTIVE;
        Crestron.Logos.SplusObjects.DigitalOutput FASTSWITCHING_FB;
        Crestron.Logos.SplusObjects.DigitalOutput HDR_FB;
        Crestron.Logos.SplusObjects.DigitalOutput STRETCH_FB;
        Crestron.Logos.SplusObjects.DigitalOutput HDCP_MANAGE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput MATRIX_MODE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput VIDEO_WALL_FB;
        /// <summary>
        /// Each SWITCH output holds the transmitter number last routed for one mode. JOIN sets one
        /// of them chosen by MODE, the TRANSMITTER handler sets SWITCHALL, and ONRECEIVEREVENT
        /// rewrites all seven.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHALL;
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHVIDEO;
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHAUDIO;
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHIR;
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHRS232;
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHUSB;
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHCEC;
        Crestron.Logos.SplusObjects.AnalogOutput ROTATE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput SCALER_FB;
        /// <summary>
        /// NAME, MODEL, IP and MAC are written only by ONRECEIVEREVENT, and FEEDBACK only by
        /// ONFEEDBACKEVENT. No input handler touches them.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput NAME__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput MODEL__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput IP__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput MAC_ADDR__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput FEEDBACK;
        /// <summary>
        /// ID is compared with the ID carried in each incoming event and passed as the receiver
        /// number to BLUSTREAM. AUTOMATRIXMODE and AUTOJOINMODE count as on only when exactly 1, so
        /// 0, 2 or any other value means off.
        /// </summary>
        UShortParameter ID;
        UShortParameter AUTOMATRIXMODE;
        UShortParameter AUTOJOINMODE;
        
        /// <summary>
        /// Thin wrapper over CEvent that turns each bool result into 1 or 0, so callers that test
        /// integers get the same answers.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Same 1/0 wrapping for CMutex: WaitForMutex reports 1 when the wait succeeds and 0
        /// otherwise.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 for a null reference and 0 for anything else, in the same integer style as
         /// the wrappers above.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Declares no fields, so the NVRAM block this module hands to the base class holds no
        /// data.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Created in LogosSplusInitialize and then assigned to the base-class NVRAM property.
        /// </summary>
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Per-instance client created in LogosSimplSharpInitialize. Every command from the input
        /// handlers goes through it, while the events it raises are static and are subscribed to on
        /// the type in FunctionMain.
        /// </summary>
        ACM200 BLUSTREAM;
        
        /// <summary>
        /// Three entries of one character each, allocated in LogosSplusInitialize and given values
        /// in FunctionMain.
        /// </summary>
        CrestronString[] PARITY;
        /// <summary>
        /// Seven mode codes indexed by the MODE input value. Entry 0 is also the fixed mode the
        /// TRANSMITTER handler uses for auto-join. Each entry is sized to three characters, the
        /// length of the longest code FunctionMain writes.
        /// </summary>
        CrestronString[] MODES;
        
        //*************************
        // EVENT HANDLING FUNCTIONS
        //******************************
        
        
        
        
        public void ONGUESTMODEEVENT(object __sender__)
        {
            
            // Subscribed through the static GuestModeEvent, so every module instance receives
            // every guest-mode change. The event data arrives as the sender argument and is cast
            // here.
            var eventArgs = __sender__ as GuestModeEventArgs;
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                // Check that this ID is for me. If another guest mode active, disregard and clear my guest mode
                __context__.SourceCodeLine = 277;
                // Returns only when the event is for another ID and reports Active 1. With this ID
                // 3: an event for ID 5 with Active 1 returns and leaves the output alone; ID 5
                // with Active 0 falls through and writes 0; ID 3 with Active 1 writes 1.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( eventArgs.ID != ID.Value ))  &&  Functions.TestForTrue ( Functions.BoolToInt ( eventArgs.Active == 1 )) ) ) ) 
                    return;
                    
                __context__.SourceCodeLine = 278;
                // Because of that filter, an inactive event from any ID clears this output, while
                // only this ID's own active event can raise it.
                GUESTMODEACTIVE  .Value = eventArgs.Active ;
                
                
            }
            finally { ObjectFinallyHandler(); }
                
        }
        
        
        public void ONFEEDBACKEVENT(object __sender__)
        {
            
            // Subscribed through the static FeedbackEvent, so feedback for every device reaches
            // every instance. Two filters below narrow it to this one.
            var eventArgs = __sender__ as FeedbackEventArgs;
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                // Check that this feedback is for a receiver
                __context__.SourceCodeLine = 283;
                // Type is compared as an ordinal, case-sensitive string. Anything other than
                // exactly "OUT", including "out", is dropped before any trace.
                if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( eventArgs.Type != "OUT" ))  ) ) 
                    return;
                    
                __context__.SourceCodeLine = 284;
                // This trace runs for every "OUT" event before the ID check. Each instance
                // therefore logs it, not only the one whose ID matches.
                Trace( "This feedback is for a receiver") ; 
                __context__.SourceCodeLine = 285;
                // Check that this ID is for me
                if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( eventArgs.ID != ID.Value ))  ) ) 
                    return;
                    
                __context__.SourceCodeLine = 287;
                Trace( "FEEDBACK: {0}" , eventArgs.Data ) ; 
                __context__.SourceCodeLine = 288;
                // Only the Data text reaches FEEDBACK, and each matching event replaces the
                // previous text rather than appending to it.
                MakeString ( FEEDBACK , "{0}", eventArgs.Data ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
                
        }
        
        
        public void ONRECEIVEREVENT(object __sender__)
        {
            
            // Receives a full status snapshot and mirrors it onto every status output. None of the
            // values are range-checked here, so they pass through as they arrive.
            var eventArgs = __sender__ as ReceiverEventArgs;
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                // Check that this ID is for me
                __context__.SourceCodeLine = 295;
                if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( eventArgs.Id != ID.Value ))  ) ) 
                    return;
                    
                __context__.SourceCodeLine = 296;
                // String fields use a plain {0} format, so each output takes the event's text
                // exactly as given.
                MakeString ( NAME__DOLLAR__ , "{0}", eventArgs.Name ) ; 
                __context__.SourceCodeLine = 297;
                MakeString ( MODEL__DOLLAR__ , "{0}", eventArgs.Model ) ; 
                __context__.SourceCodeLine = 298;
                MakeString ( MAC_ADDR__DOLLAR__ , "{0}", eventArgs.Mac ) ; 
                __context__.SourceCodeLine = 299;
                MakeString ( IP__DOLLAR__ , "{0}", eventArgs.IP ) ; 
                __context__.SourceCodeLine = 300;
                // These device values replace whatever JOIN, the TRANSMITTER handler or the push
                // handlers last set locally, so after each event the outputs match the device's
                // report.
                SWITCHALL  .Value = eventArgs.SwitchAll ; 
                __context__.SourceCodeLine = 301;
                SWITCHVIDEO  .Value = eventArgs.SwitchVideo ; 
                __context__.SourceCodeLine = 302;
                SWITCHAUDIO  .Value = eventArgs.SwitchAudio ; 
                __context__.SourceCodeLine = 303;
                SWITCHIR  .Value = eventArgs.SwitchIR ; 
                __context__.SourceCodeLine = 304;
                SWITCHRS232  .Value = eventArgs.SwitchRS232 ; 
                __context__.SourceCodeLine = 305;
                SWITCHUSB  .Value = eventArgs.SwitchUSB ; 
                __context__.SourceCodeLine = 306;
                SWITCHCEC  .Value = eventArgs.SwitchCEC ; 
                __context__.SourceCodeLine = 307;
                // Matrix-mode and video-wall feedback are set only here. The MATRIX_MODE and
                // VIDEO_WALL_MODE pushes send commands but do not touch these outputs.
                FASTSWITCHING_FB  .Value = eventArgs.FastSwitching ; 
                __context__.SourceCodeLine = 308;
                HDR_FB  .Value = eventArgs.HDR ; 
                __context__.SourceCodeLine = 309;
                HDCP_MANAGE_FB  .Value = eventArgs.HDCPManagement ; 
                __context__.SourceCodeLine = 310;
                MATRIX_MODE_FB  .Value = eventArgs.MatrixMode ; 
                __context__.SourceCodeLine = 311;
                VIDEO_WALL_FB  .Value = eventArgs.VideoWall ; 
                __context__.SourceCodeLine = 312;
                STRETCH_FB  .Value = eventArgs.Stretch ; 
                // Convert from 0-3 to 0-270. This is a little hackiish, but using this until can determine Crestron API usage of analog TO string conversion methods
                __context__.SourceCodeLine = 315;
                // The device reports rotation as a step from 0 to 3, and these four checks map
                // steps 0, 1, 2 and 3 to 0, 90, 180 and 270 degrees, matching the degree values that
                // ROTATE accepts.
                if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( eventArgs.Rotate == 1 ))  ) ) 
                    ROTATE_FB  .Value = 90 ; 
                __context__.SourceCodeLine = 316;
                if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( eventArgs.Rotate == 2 ))  ) ) 
                    ROTATE_FB  .Value = 180 ; 
                __context__.SourceCodeLine = 317;
                if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( eventArgs.Rotate == 3 ))  ) ) 
                    ROTATE_FB  .Value = 270 ; 
                __context__.SourceCodeLine = 318;
                // A Rotate value outside 0 to 3 matches none of the four checks, so ROTATE_FB
                // keeps whatever value it had before.
                if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( eventArgs.Rotate == 0 ))  ) ) 
                    ROTATE_FB  .Value = 0 ; 
                
            }
            finally { ObjectFinallyHandler(); }
                
        }
            
        /// <summary>
        /// Routes the transmitter number on TRANSMITTER to this ID in the mode MODE selects. It
        /// then records the route on one SWITCH output without waiting for the device to confirm
        /// it.
        /// </summary>
        private object JOIN_OnPush_0 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 143;
                    // MODE indexes MODES directly, so it must be between 0 and 6; a larger MODE is
                    // rejected with a trace and sends nothing. The seven entries are filled in
                    // FunctionMain, in the same order as the switch cases below.
                    if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( MODE  .UshortValue > 6 ))  ) ) 
                        {
                        Trace( "Invalid value for mode. Must be between 0 and 6"); 
                        return this; 
                        }
                    
                    // The trace already reads MODES[MODE], so the range check above must stay
                    // ahead of it. MODE is unsigned, so only the upper bound needs testing.
                    Trace ( "JOIN:: trans: {0:d}, recv: {1:d}, mode: {2}", TRANSMITTER  .UshortValue, ID  .Value, MODES [ MODE  .UshortValue ]) ; 
                    
                    __context__.SourceCodeLine = 145;
                    // If Automatic Matrix mode is turned on, make sure this receiver is in matrix mode before joining
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AUTOMATRIXMODE  .Value == 1 ))) ) 
                        { 
                        __context__.SourceCodeLine = 146;
                        // Sent before Join, so the mode command is issued ahead of the route. When
                        // AUTOMATRIXMODE is anything but 1, this step is skipped.
                        BLUSTREAM . SetMode ( ID  .Value, "MX") ; 
                        } 
                    
                    __context__.SourceCodeLine = 148;
                    // Example: TRANSMITTER 4 and MODE 2 call Join(ID, 4, MODES[2]), and the switch
                    // below sets SWITCHAUDIO to 4.
                    BLUSTREAM . Join ( ID  .Value, TRANSMITTER  .UshortValue, MODES [ MODE  .UshortValue ].ToString()) ; 
                    // Assign values
                    
                    __context__.SourceCodeLine = 150;
                    // Exactly one output changes per push. The other six keep their last values
                    // until ONRECEIVEREVENT rewrites them.
                    switch ( MODE  .UshortValue ) 
                    
                        { 
                        // Cases 0 to 6 line up with MODES[0] to MODES[6], the only modes that
                        // reach here.
                        case ( 0 ) :
                            
                            { 
                            __context__.SourceCodeLine = 153;
                            SWITCHALL  .Value = TRANSMITTER  .UshortValue ; 
                            __context__.SourceCodeLine = 154;
                            break ; 
                            } 
                        
                        case ( 1 ) :
                            
                            { 
                            __context__.SourceCodeLine = 155;
                            SWITCHVIDEO  .Value = TRANSMITTER  .UshortValue ; 
                            __context__.SourceCodeLine = 156;
                            break ; 
                            } 
                        
                        case ( 2 ) :
                            
                            { 
                            __context__.SourceCodeLine = 157;
                            SWITCHAUDIO  .Value = TRANSMITTER  .UshortValue ; 
                            __context__.SourceCodeLine = 158;
                            break ; 
                            } 
                        
                        case ( 3 ) :
                            
                            { 
                            __context__.SourceCodeLine = 159;
                            SWITCHIR  .Value = TRANSMITTER  .UshortValue ; 
                            __context__.SourceCodeLine = 160;
                            break ; 
                            } 
                        
                        case ( 4 ) :
                            
                            { 
                            __context__.SourceCodeLine = 161;
                            SWITCHRS232  .Value = TRANSMITTER  .UshortValue ; 
                            __context__.SourceCodeLine = 162;
                            break ; 
                            } 
                        
                        case ( 5 ) :
                            
                            { 
                            __context__.SourceCodeLine = 163;
                            SWITCHUSB  .Value = TRANSMITTER  .UshortValue ; 
                            __context__.SourceCodeLine = 164;
                            break ; 
                            } 
                        
                        case ( 6 ) :
                            
                            { 
                            __context__.SourceCodeLine = 165;
                            SWITCHCEC  .Value = TRANSMITTER  .UshortValue ; 
                            __context__.SourceCodeLine = 166;
                            break ; 
                            } 
                        
                        } 
                    
                    
                    
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Runs on both rising and falling edges, so the current level, 1 or 0, is sent on every
        /// change. "OUT" is the same type string ONFEEDBACKEVENT accepts.
        /// </summary>
        private object RECEIVER_CEC_OnChange_1 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __ChangeEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __ChangeEventInfo__ );
                    __context__.SourceCodeLine = 170;
                    BLUSTREAM . CEC ( "OUT", ID  .Value, (ushort)( RECEIVER_CEC  .Value )) ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __ChangeEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Each on/off pair follows this pattern. It sends the command for this ID with 1 or 0,
        /// then sets the feedback output at once, so the output shows the request before any
        /// ONRECEIVEREVENT confirms it.
        /// </summary>
        private object FASTSWITCHING_ON_OnPush_2 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 174;
                    // If this call throws, control jumps to the catch and the feedback line below
                    // is skipped, so FASTSWITCHING_FB keeps its old value.
                    BLUSTREAM . FastSwitching ( ID  .Value, 1) ; 
                    __context__.SourceCodeLine = 175;
                    FASTSWITCHING_FB  .Value = 1 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Same pattern with 0. Pushing ON and OFF in turn leaves the feedback at whichever handler
        /// ran last.
        /// </summary>
        private object FASTSWITCHING_OFF_OnPush_3 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 179;
                    BLUSTREAM . FastSwitching ( ID  .Value, 0) ; 
                    __context__.SourceCodeLine = 180;
                    FASTSWITCHING_FB  .Value = 0 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// HDR follows the same send-then-set order as fast switching; HDR_FB is later overwritten
        /// by the HDR field of ONRECEIVEREVENT.
        /// </summary>
        private object HDR_ON_OnPush_4 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 184;
                    BLUSTREAM . HDR ( ID  .Value, 1) ; 
                    __context__.SourceCodeLine = 185;
                    HDR_FB  .Value = 1 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Sends 0 for this ID and clears HDR_FB only after the call returns without throwing.
        /// </summary>
        private object HDR_OFF_OnPush_5 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 189;
                    BLUSTREAM . HDR ( ID  .Value, 0) ; 
                    __context__.SourceCodeLine = 190;
                    HDR_FB  .Value = 0 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Stretch on: the command goes out first, and STRETCH_FB is raised only if it did not
        /// throw.
        /// </summary>
        private object STRETCH_ON_OnPush_6 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 194;
                    BLUSTREAM . Stretch ( ID  .Value, 1) ; 
                    __context__.SourceCodeLine = 195;
                    STRETCH_FB  .Value = 1 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Stretch off mirrors the ON handler with 0. STRETCH_FB is also rewritten from the event's
        /// Stretch field.
        /// </summary>
        private object STRETCH_OFF_OnPush_7 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 199;
                    BLUSTREAM . Stretch ( ID  .Value, 0) ; 
                    __context__.SourceCodeLine = 200;
                    STRETCH_FB  .Value = 0 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// HDCP management on: same order, with HDCP_MANAGE_FB set to 1 after the call.
        /// </summary>
        private object HDCP_MANAGE_ON_OnPush_8 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 204;
                    BLUSTREAM . HDCP_Manage ( ID  .Value, 1) ; 
                    __context__.SourceCodeLine = 205;
                    HDCP_MANAGE_FB  .Value = 1 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// HDCP management off sends 0. The feedback is later confirmed or corrected by the
        /// HDCPManagement field of ONRECEIVEREVENT.
        /// </summary>
        private object HDCP_MANAGE_OFF_OnPush_9 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 209;
                    BLUSTREAM . HDCP_Manage ( ID  .Value, 0) ; 
                    __context__.SourceCodeLine = 210;
                    HDCP_MANAGE_FB  .Value = 0 ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Sends the same "MX" string that JOIN and the TRANSMITTER handler send when
        /// AUTOMATRIXMODE is 1. MATRIX_MODE_FB waits for the next receiver event.
        /// </summary>
        private object MATRIX_MODE_OnPush_10 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 214;
                    BLUSTREAM . SetMode ( ID  .Value, "MX") ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Sends "VW" for this ID. VIDEO_WALL_FB, like MATRIX_MODE_FB, changes only when a receiver
        /// event reports it.
        /// </summary>
        private object VIDEO_WALL_MODE_OnPush_11 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 218;
                    BLUSTREAM . SetMode ( ID  .Value, "VW") ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// With AUTOJOINMODE at 1, every new TRANSMITTER value joins at once. Example: value 3
        /// sends "MX" if AUTOMATRIXMODE is 1, then Join(ID, 3, MODES[0]), and sets SWITCHALL to 3,
        /// the same result as JOIN with MODE 0. With auto-join off, the new value only waits for a
        /// JOIN push.
        /// </summary>
        private object TRANSMITTER_OnChange_12 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __ChangeEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __ChangeEventInfo__ );
                    __context__.SourceCodeLine = 223;
                    // Monitor transmitter if AutoJoin is on.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AUTOJOINMODE  .Value == 1 ))) ) 
                        { 
                        __context__.SourceCodeLine = 225;
                        // If Automatic Matrix mode is turned on, make sure this receiver is in matrix mode before joining
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AUTOMATRIXMODE  .Value == 1 ))) ) 
                            { 
                            __context__.SourceCodeLine = 226;
                            BLUSTREAM . SetMode ( ID  .Value, "MX") ; 
                            } 
                        
                        __context__.SourceCodeLine = 228;
                        BLUSTREAM . Join ( ID  .Value, TRANSMITTER  .UshortValue, MODES [ 0 ].ToString()) ; 
                            // We are only allowing transmitter switch all when in AutoJoin unless there is a better use case
                            
                        __context__.SourceCodeLine = 229;
                        SWITCHALL  .Value = TRANSMITTER  .UshortValue ; 
                        } 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __ChangeEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Requests guest mode for this ID with the "OUT" type. GUESTMODEACTIVE is not set here; it
        /// follows ONGUESTMODEEVENT.
        /// </summary>
        private object GUESTRECIEVERSTART_OnPush_13 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 237;
                    BLUSTREAM . StartGuestMode ( "OUT", ID  .Value) ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Unlike the start call, this takes no ID. GUESTMODEACTIVE again changes only through
        /// ONGUESTMODEEVENT.
        /// </summary>
        private object GUESTRECIEVERSTOP_OnPush_14 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 242;
                    BLUSTREAM . StopGuestMode ( ) ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Forwards each new RECEIVERRS232 string to SendGuestMode. Like StopGuestMode, this call
        /// is given no receiver ID.
        /// </summary>
        private object RECEIVERRS232_OnChange_15 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __ChangeEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __ChangeEventInfo__ );
                    // A fresh 256-character buffer is built on every change, so no text carries
                    // over from one call to the next.
                    CrestronString TEMP;
                    TEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
                    
                    __context__.SourceCodeLine = 248;
                    MakeString ( TEMP , "{0}", RECEIVERRS232 ) ; 
                    
                    __context__.SourceCodeLine = 249;
                    BLUSTREAM . SendGuestMode ( TEMP.ToString() ) ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __ChangeEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Accepts only 0, 90, 180 or 270. Any other value, say 45, is traced and is neither sent
        /// nor shown on ROTATE_FB.
        /// </summary>
        private object ROTATE_OnChange_16 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __ChangeEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __ChangeEventInfo__ );
                    __context__.SourceCodeLine = 256;
                    if ( Functions.TestForTrue  ( (  Functions.BoolToInt (  Functions.TestForTrue  ( (  Functions.BoolToInt (  Functions.TestForTrue  ( (  Functions.BoolToInt (  Functions.TestForTrue  ( (  Functions.BoolToInt ( ROTATE  .UshortValue == 0 ))  )  ||  Functions.TestForTrue  ( (  Functions.BoolToInt ( ROTATE  .UshortValue == 90 ))  )  )  )  )  ||  Functions.TestForTrue  ( (  Functions.BoolToInt ( ROTATE  .UshortValue == 180 ))  )  )  )  )  ||  Functions.TestForTrue  ( (  Functions.BoolToInt ( ROTATE  .UshortValue == 270 ))  )  )  )  )  ) 
                        { 
                        __context__.SourceCodeLine = 258;
                        // Degrees are passed as they are, and ROTATE_FB gets the same number. That
                        // is also the degree scale ONRECEIVEREVENT converts the device's steps to.
                        BLUSTREAM . Rotate ( ID  .Value, ROTATE  .UshortValue) ; 
                        __context__.SourceCodeLine = 259;
                        ROTATE_FB  .Value = ROTATE  .UshortValue ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 262;
                        Trace( "Invalid value for rotate. Must be 0, 90, 180 or 270"); 
                        }
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __ChangeEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Values 0 to 13 are sent and echoed on SCALER_FB; 14 or more only produces a trace.
        /// ONRECEIVEREVENT never writes SCALER_FB, so it changes only here.
        /// </summary>
        private object SCALER_OnChange_17 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __ChangeEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __ChangeEventInfo__ );
                    __context__.SourceCodeLine = 266;
                    if ( Functions.TestForTrue  ( (  Functions.BoolToInt ( SCALER  .UshortValue > 13 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 267;
                        Trace( "Invalid value for scale. Must be between 0 and 13"); 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 270;
                        BLUSTREAM . Scaler ( ID  .Value, SCALER  .UshortValue) ; 
                        __context__.SourceCodeLine = 271;
                        SCALER_FB  .Value = SCALER  .UshortValue ; 
                        }
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __ChangeEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Each push sends one reboot command for this ID. No feedback output is set.
        /// </summary>
        private object REBOOT_RECEVIER_OnPush_18 ( Object __EventInfo__ )
        
            { 
            
                SignalEventArgs __PushEventInfo__ = __EventInfo__ as SignalEventArgs;
                try
                {
                    
                    SplusExecutionContext __context__ = SplusThreadStartCode( __PushEventInfo__ );
                    __context__.SourceCodeLine = 275;
                    // Any type but 1 addresses a receiver, so this sends OUT<ID> RB.
                    BLUSTREAM . Reboot ( 0, ID  .Value) ; 
                    
                    
                }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __PushEventInfo__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Runs after both initialize methods. It first subscribes to the static events, then waits
        /// for initialization, then writes the MODES and PARITY values.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 329;
                // These events belong to the ACM200 type, not to BLUSTREAM, so each module
                // instance adds its own delegate. That is why every handler filters by ID or type.
                try { g_criticalSection.Enter();  ACM200.GuestModeEvent += new GuestModeEventHandler( ONGUESTMODEEVENT ) ; }
                finally { g_criticalSection.Leave(); } 
                
                __context__.SourceCodeLine = 330;
                try { g_criticalSection.Enter();  ACM200.FeedbackEvent += new FeedbackEventHandler( ONFEEDBACKEVENT ) ; }
                finally { g_criticalSection.Leave(); } 
                
                __context__.SourceCodeLine = 331;
                try { g_criticalSection.Enter();  ACM200.ReceiverEvent += new RecieverEventHandler( ONRECEIVEREVENT ) ; }
                finally { g_criticalSection.Leave(); } 
                
                
                __context__.SourceCodeLine = 333;
                // The three handlers are already subscribed, so device events can reach them
                // during this wait. None of them reads MODES or PARITY.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 335;
                // Order matters: index N here is the code sent when MODE is N, and case N of the
                // JOIN switch picks the output. For example, MODES[1] goes with SWITCHVIDEO.
                MODES [ 0].UpdateValue ( "FR" ) ; 
                __context__.SourceCodeLine = 336;
                MODES [ 1].UpdateValue ( "VFR" ) ; 
                __context__.SourceCodeLine = 337;
                MODES [ 2].UpdateValue ( "AFR" ) ; 
                __context__.SourceCodeLine = 338;
                MODES [ 3].UpdateValue ( "RFR" ) ; 
                __context__.SourceCodeLine = 339;
                MODES [ 4].UpdateValue ( "SFR" ) ; 
                __context__.SourceCodeLine = 340;
                MODES [ 5].UpdateValue ( "UFR" ) ; 
                __context__.SourceCodeLine = 341;
                MODES [ 6].UpdateValue ( "CFR" ) ; 
                __context__.SourceCodeLine = 343;
                // Fills the three one-character PARITY entries allocated in LogosSplusInitialize.
                PARITY [ 0].UpdateValue ( "n" ) ; 
                __context__.SourceCodeLine = 344;
                PARITY [ 1].UpdateValue ( "o" ) ; 
                __context__.SourceCodeLine = 345;
                PARITY [ 2].UpdateValue ( "e" ) ; 
                
                
            }
            
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Builds every signal, registers each one in its base-class list under its index constant,
        /// and then attaches the input handlers.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Both arrays are allocated with fixed sizes here, three and seven entries, but get
            // their values only in FunctionMain.
            PARITY  = new CrestronString[ 3 ];
            for( uint i = 0; i < 3; i++ )
                PARITY [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
            MODES  = new CrestronString[ 7 ];
            for( uint i = 0; i < 7; i++ )
                MODES [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 3, this );
                
            GUESTRECIEVERSTART = new DigitalInput( GUESTRECIEVERSTART__DigitalInput__, this );
            m_DigitalInputList.Add( GUESTRECIEVERSTART__DigitalInput__, GUESTRECIEVERSTART );
            
            GUESTRECIEVERSTOP = new DigitalInput( GUESTRECIEVERSTOP__DigitalInput__, this );
            m_DigitalInputList.Add( GUESTRECIEVERSTOP__DigitalInput__, GUESTRECIEVERSTOP );
            
            FASTSWITCHING_ON = new DigitalInput( FASTSWITCHING_ON__DigitalInput__, this );
            m_DigitalInputList.Add( FASTSWITCHING_ON__DigitalInput__, FASTSWITCHING_ON );
            
            FASTSWITCHING_OFF = new DigitalInput( FASTSWITCHING_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( FASTSWITCHING_OFF__DigitalInput__, FASTSWITCHING_OFF );
            
            HDR_ON = new DigitalInput( HDR_ON__DigitalInput__, this );
            m_DigitalInputList.Add( HDR_ON__DigitalInput__, HDR_ON );
            
            HDR_OFF = new DigitalInput( HDR_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( HDR_OFF__DigitalInput__, HDR_OFF );
            
            STRETCH_ON = new DigitalInput( STRETCH_ON__DigitalInput__, this );
            m_DigitalInputList.Add( STRETCH_ON__DigitalInput__, STRETCH_ON );
            
            STRETCH_OFF = new DigitalInput( STRETCH_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( STRETCH_OFF__DigitalInput__, STRETCH_OFF );
            
            HDCP_MANAGE_ON = new DigitalInput( HDCP_MANAGE_ON__DigitalInput__, this );
            m_DigitalInputList.Add( HDCP_MANAGE_ON__DigitalInput__, HDCP_MANAGE_ON );
            
            HDCP_MANAGE_OFF = new DigitalInput( HDCP_MANAGE_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( HDCP_MANAGE_OFF__DigitalInput__, HDCP_MANAGE_OFF );
            
            MATRIX_MODE = new DigitalInput( MATRIX_MODE__DigitalInput__, this );
            m_DigitalInputList.Add( MATRIX_MODE__DigitalInput__, MATRIX_MODE );
            
            VIDEO_WALL_MODE = new DigitalInput( VIDEO_WALL_MODE__DigitalInput__, this );
            m_DigitalInputList.Add( VIDEO_WALL_MODE__DigitalInput__, VIDEO_WALL_MODE );
            
            RECEIVER_CEC = new DigitalInput( RECEIVER_CEC__DigitalInput__, this );
            m_DigitalInputList.Add( RECEIVER_CEC__DigitalInput__, RECEIVER_CEC );
            
            REBOOT_RECEVIER = new DigitalInput( REBOOT_RECEVIER__DigitalInput__, this );
            m_DigitalInputList.Add( REBOOT_RECEVIER__DigitalInput__, REBOOT_RECEVIER );
            
            JOIN = new DigitalInput( JOIN__DigitalInput__, this );
            m_DigitalInputList.Add( JOIN__DigitalInput__, JOIN );
            
            GUESTMODEACTIVE = new DigitalOutput( GUESTMODEACTIVE__DigitalOutput__, this );
            m_DigitalOutputList.Add( GUESTMODEACTIVE__DigitalOutput__, GUESTMODEACTIVE );
            
            FASTSWITCHING_FB = new DigitalOutput( FASTSWITCHING_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( FASTSWITCHING_FB__DigitalOutput__, FASTSWITCHING_FB );
            
            HDR_FB = new DigitalOutput( HDR_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( HDR_FB__DigitalOutput__, HDR_FB );
            
            STRETCH_FB = new DigitalOutput( STRETCH_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( STRETCH_FB__DigitalOutput__, STRETCH_FB );
            
            HDCP_MANAGE_FB = new DigitalOutput( HDCP_MANAGE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( HDCP_MANAGE_FB__DigitalOutput__, HDCP_MANAGE_FB );
            
            MATRIX_MODE_FB = new DigitalOutput( MATRIX_MODE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( MATRIX_MODE_FB__DigitalOutput__, MATRIX_MODE_FB );
            
            VIDEO_WALL_FB = new DigitalOutput( VIDEO_WALL_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( VIDEO_WALL_FB__DigitalOutput__, VIDEO_WALL_FB );
            
            TRANSMITTER = new AnalogInput( TRANSMITTER__AnalogSerialInput__, this );
            m_AnalogInputList.Add( TRANSMITTER__AnalogSerialInput__, TRANSMITTER );
            
            MODE = new AnalogInput( MODE__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MODE__AnalogSerialInput__, MODE );
            
            ROTATE = new AnalogInput( ROTATE__AnalogSerialInput__, this );
            m_AnalogInputList.Add( ROTATE__AnalogSerialInput__, ROTATE );
            
            SCALER = new AnalogInput( SCALER__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SCALER__AnalogSerialInput__, SCALER );
            
            SWITCHALL = new AnalogOutput( SWITCHALL__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SWITCHALL__AnalogSerialOutput__, SWITCHALL );
            
            SWITCHVIDEO = new AnalogOutput( SWITCHVIDEO__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SWITCHVIDEO__AnalogSerialOutput__, SWITCHVIDEO );
            
            SWITCHAUDIO = new AnalogOutput( SWITCHAUDIO__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SWITCHAUDIO__AnalogSerialOutput__, SWITCHAUDIO );
            
            SWITCHIR = new AnalogOutput( SWITCHIR__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SWITCHIR__AnalogSerialOutput__, SWITCHIR );
            
            SWITCHRS232 = new AnalogOutput( SWITCHRS232__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SWITCHRS232__AnalogSerialOutput__, SWITCHRS232 );
            
            SWITCHUSB = new AnalogOutput( SWITCHUSB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SWITCHUSB__AnalogSerialOutput__, SWITCHUSB );
            
            SWITCHCEC = new AnalogOutput( SWITCHCEC__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SWITCHCEC__AnalogSerialOutput__, SWITCHCEC );
            
            ROTATE_FB = new AnalogOutput( ROTATE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( ROTATE_FB__AnalogSerialOutput__, ROTATE_FB );
            
            SCALER_FB = new AnalogOutput( SCALER_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SCALER_FB__AnalogSerialOutput__, SCALER_FB );
            
            RECEIVERRS232 = new StringInput( RECEIVERRS232__AnalogSerialInput__, 256, this );
            m_StringInputList.Add( RECEIVERRS232__AnalogSerialInput__, RECEIVERRS232 );
            
            NAME__DOLLAR__ = new StringOutput( NAME__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NAME__DOLLAR____AnalogSerialOutput__, NAME__DOLLAR__ );
            
            MODEL__DOLLAR__ = new StringOutput( MODEL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MODEL__DOLLAR____AnalogSerialOutput__, MODEL__DOLLAR__ );
            
            IP__DOLLAR__ = new StringOutput( IP__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( IP__DOLLAR____AnalogSerialOutput__, IP__DOLLAR__ );
            
            MAC_ADDR__DOLLAR__ = new StringOutput( MAC_ADDR__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MAC_ADDR__DOLLAR____AnalogSerialOutput__, MAC_ADDR__DOLLAR__ );
            
            FEEDBACK = new StringOutput( FEEDBACK__AnalogSerialOutput__, this );
            m_StringOutputList.Add( FEEDBACK__AnalogSerialOutput__, FEEDBACK );
            
            ID = new UShortParameter( ID__Parameter__, this );
            m_ParameterList.Add( ID__Parameter__, ID );
            
            AUTOMATRIXMODE = new UShortParameter( AUTOMATRIXMODE__Parameter__, this );
            m_ParameterList.Add( AUTOMATRIXMODE__Parameter__, AUTOMATRIXMODE );
            
            AUTOJOINMODE = new UShortParameter( AUTOJOINMODE__Parameter__, this );
            m_ParameterList.Add( AUTOJOINMODE__Parameter__, AUTOJOINMODE );
            
            
            // Push handlers run on a rising edge and change handlers on every change. RECEIVER_CEC
            // is the only digital input given a change handler, so both of its edges send a
            // command.
            JOIN.OnDigitalPush.Add( new InputChangeHandlerWrapper( JOIN_OnPush_0, false ) );
            RECEIVER_CEC.OnDigitalChange.Add( new InputChangeHandlerWrapper( RECEIVER_CEC_OnChange_1, false ) );
            FASTSWITCHING_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( FASTSWITCHING_ON_OnPush_2, false ) );
            FASTSWITCHING_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( FASTSWITCHING_OFF_OnPush_3, false ) );
            HDR_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( HDR_ON_OnPush_4, false ) );
            HDR_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( HDR_OFF_OnPush_5, false ) );
            STRETCH_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( STRETCH_ON_OnPush_6, false ) );
            STRETCH_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( STRETCH_OFF_OnPush_7, false ) );
            HDCP_MANAGE_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCP_MANAGE_ON_OnPush_8, false ) );
            HDCP_MANAGE_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCP_MANAGE_OFF_OnPush_9, false ) );
            MATRIX_MODE.OnDigitalPush.Add( new InputChangeHandlerWrapper( MATRIX_MODE_OnPush_10, false ) );
            VIDEO_WALL_MODE.OnDigitalPush.Add( new InputChangeHandlerWrapper( VIDEO_WALL_MODE_OnPush_11, false ) );
            TRANSMITTER.OnAnalogChange.Add( new InputChangeHandlerWrapper( TRANSMITTER_OnChange_12, false ) );
            GUESTRECIEVERSTART.OnDigitalPush.Add( new InputChangeHandlerWrapper( GUESTRECIEVERSTART_OnPush_13, false ) );
            GUESTRECIEVERSTOP.OnDigitalPush.Add( new InputChangeHandlerWrapper( GUESTRECIEVERSTOP_OnPush_14, false ) );
            RECEIVERRS232.OnSerialChange.Add( new InputChangeHandlerWrapper( RECEIVERRS232_OnChange_15, false ) );
            ROTATE.OnAnalogChange.Add( new InputChangeHandlerWrapper( ROTATE_OnChange_16, false ) );
            SCALER.OnAnalogChange.Add( new InputChangeHandlerWrapper( SCALER_OnChange_17, false ) );
            REBOOT_RECEVIER.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_RECEVIER_OnPush_18, false ) );
            // Publishes the empty NVRAM structure through the base class.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Creates the ACM200 instance that every input handler calls through BLUSTREAM.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            BLUSTREAM = new ACM200();
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference ID and encoding straight to SplusObject. All other
        /// setup happens in the initialize methods and FunctionMain.
        /// </summary>
        public UserModuleClass_BLUSTREAM_ACM200_RECEIVER ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        
        
    }
    
    
}
