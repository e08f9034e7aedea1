/*
 * Bridges one transmitter unit, selected by the ID parameter, between control-system signals and a
 * BelraTro.ACM200 device object. Pushes and changes on the digital, analog and serial inputs
 * become calls on that object, and every call except the stop-guest-mode and serial-send calls
 * carries ID. In the other direction, FunctionMain subscribes handlers to three static events on
 * the ACM200 type. Because those events are static, every instance of this module hears every
 * event, so each handler drops the ones whose ID (and, for feedback, type) do not match. The two
 * initialize methods build the signals and the device object that these handlers rely on.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_BLUSTREAM_ACM200_TRANSMITTER
{
    public class UserModuleClass_BLUSTREAM_ACM200_TRANSMITTER : SplusObject
    {
        /// <summary>
        /// This lock is static, so all instances of this module share it. It serializes their
        /// additions to the static event delegates, so concurrent FunctionMain runs do not touch
        /// the same handler lists at once.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// These indexes give each signal its key in the lists filled by LogosSplusInitialize. Each
        /// kind of input or output is numbered from 0 on its own, and the ID parameter sits at 10.
        /// An index must stay consistent with the signal it names.
        /// </summary>
        const uint GUESTTRANSMITTERSTART__DigitalInput__ = 0;
        const uint GUESTTRANSMITTERSTOP__DigitalInput__ = 1;
        const uint TRANSMITTER_CEC__DigitalInput__ = 2;
        const uint HDMI_AUDIO__DigitalInput__ = 3;
        const uint ANALOG_AUDIO__DigitalInput__ = 4;
        const uint AUTO_AUDIO__DigitalInput__ = 5;
        const uint REBOOT_TRANSMITTER__DigitalInput__ = 6;
        const uint EDID__AnalogSerialInput__ = 0;
        const uint TRANSMITTERRS232__AnalogSerialInput__ = 1;
        const uint GUESTMODEACTIVE__DigitalOutput__ = 0;
        const uint NAME__DOLLAR____AnalogSerialOutput__ = 0;
        const uint MODEL__DOLLAR____AnalogSerialOutput__ = 1;
        const uint IP__DOLLAR____AnalogSerialOutput__ = 2;
        const uint MAC_ADDR__DOLLAR____AnalogSerialOutput__ = 3;
        const uint FEEDBACK__AnalogSerialOutput__ = 4;
        const uint ID__Parameter__ = 10;
        
        Crestron.Logos.SplusObjects.DigitalInput GUESTTRANSMITTERSTART;
        Crestron.Logos.SplusObjects.DigitalInput GUESTTRANSMITTERSTOP;
        Crestron.Logos.SplusObjects.DigitalInput TRANSMITTER_CEC;
        Crestron.Logos.SplusObjects.DigitalInput HDMI_AUDIO;
        Crestron.Logos.SplusObjects.DigitalInput ANALOG_AUDIO;
        Crestron.Logos.SplusObjects.DigitalInput AUTO_AUDIO;
        Crestron.Logos.SplusObjects.DigitalInput REBOOT_TRANSMITTER;
        Crestron.Logos.SplusObjects.AnalogInput EDID;
        Crestron.Logos.SplusObjects.StringInput TRANSMITTERRS232;
        Crestron.Logos.SplusObjects.DigitalOutput GUESTMODEACTIVE;
        Crestron.Logos.SplusObjects.StringOutput NAME__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput MODEL__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput IP__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput MAC_ADDR__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput FEEDBACK;
        /// <summary>
        /// There is one device object per module instance, created in LogosSimplSharpInitialize.
        /// All outgoing commands go through it, while incoming data arrives through the ACM200
        /// type's static events.
        /// </summary>
        BelraTro.ACM200 BLUSTREAM;
        UShortParameter ID;
        /// <summary>
        /// These hold the last name, model, IP and MAC reported for this ID, each up to 255 ASCII
        /// characters. ONTRANSMITTEREVENT compares new values against them, so an output is written
        /// only when its value changes.
        /// </summary>
        CrestronString CURRENTNAME;
        CrestronString CURRENTMODEL;
        CrestronString CURRENTIP;
        CrestronString CURRENTMAC;
        
        /// <summary>
        /// Mirrors guest-mode state onto GUESTMODEACTIVE. The event passes its event-args object as
        /// the single argument, which is cast here.
        /// </summary>
        public void ONGUESTMODEEVENT (object __sender__)
        {
            BelraTro.GuestModeEventArgs __args__ = (BelraTro.GuestModeEventArgs) __sender__;
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 144;
                // The early return needs both a foreign ID and Active equal to 1. A report of
                // Active 1 from another ID is ignored, but a report of Active 0 from any ID
                // reaches the next line. For example, with ID 3, an event {ID 5, Active 0} drives
                // the output to 0, while {ID 5, Active 1} leaves it unchanged.
                if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt ( __args__ .ID != ID .Value ))  && Functions.TestForTrue ( Functions.BoolToInt ( __args__ .Active == 1 ))) ) ) 
                    {
                    __context__.SourceCodeLine = 144;
                    return;
                    }
                
                
                __context__.SourceCodeLine = 145;
                // Active is copied to the digital output as it arrives, with no further checks.
                GUESTMODEACTIVE  .Value = __args__.Active ; 
                
            }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// Passes raw device feedback to the FEEDBACK output, but only for messages of type "IN" that
    /// are addressed to this ID.
    /// </summary>
    public void ONFEEDBACKEVENT (object __sender__)
        {
        BelraTro.FeedbackEventArgs __args__ = (BelraTro.FeedbackEventArgs) __sender__;
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 150;
            // Messages whose Type is not exactly "IN" are dropped first, so feedback for other
            // kinds of unit never reaches this output, even when the ID numbers match.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( __args__ .Type != "IN" )) ) 
                {
                __context__.SourceCodeLine = 150;
                return;
                }
            
            
            __context__.SourceCodeLine = 151;
            // This is a double negation: BoolToInt gives 1 on a match, and comparing that result
            // with 0 returns early exactly when the IDs differ.
            if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.BoolToInt( __args__.ID == ID.Value ) == 0)) ) 
                {
                __context__.SourceCodeLine = 151;
                return;
                }
            
            
            __context__.SourceCodeLine = 153;
            Trace( "FEEDBACK: {0}", __args__ .Data ) ; 
            
            
            __context__.SourceCodeLine = 154;
            // The whole of Data is formatted into the output, so each message replaces the
            // previous one rather than being appended to it.
            MakeString ( FEEDBACK , "{0}", __args__ .Data ) ; 
            
        }
        finally { ObjectFinallyHandler();}
        }
        
    /// <summary>
    /// Publishes identity details for this ID. The four fields are checked one at a time, in the
    /// order name, model, MAC, IP. Only a field that differs from its cached copy is stored and
    /// sent, so an event that repeats the same values changes no output.
    /// </summary>
    public void ONTRANSMITTEREVENT (object __sender__)
        {
        BelraTro.TransmitterEventArgs __args__ = (BelraTro.TransmitterEventArgs) __sender__;
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 159;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( __args__ .Id != ID .Value )) ) 
                {
                __context__.SourceCodeLine = 159;
                return;
                }
            
            
            __context__.SourceCodeLine = 161;
            // The cache is updated before the output is formatted, because the output is built
            // from CURRENTNAME rather than from the event field.
            if ( Functions.TestForTrue ( Functions.BoolToInt( CURRENTNAME != __args__ .Name)) ) 
                {
                __context__.SourceCodeLine = 163;
                CURRENTNAME  .UpdateValue ( __args__ .Name  ) ; 
                
                __context__.SourceCodeLine = 164;
                MakeString ( NAME__DOLLAR__ , "{0}", CURRENTNAME ) ; 
                }
            
            
            __context__.SourceCodeLine = 167;
            if ( Functions.TestForTrue ( Functions.BoolToInt( CURRENTMODEL != __args__ .Model)) ) 
                {
                __context__.SourceCodeLine = 169;
                CURRENTMODEL  .UpdateValue ( __args__ .Model  ) ; 
                
                __context__.SourceCodeLine = 170;
                MakeString ( MODEL__DOLLAR__ , "{0}", CURRENTMODEL ) ; 
                }
            
            
            __context__.SourceCodeLine = 173;
            if ( Functions.TestForTrue ( Functions.BoolToInt( CURRENTMAC != __args__ .Mac)) ) 
                {
                __context__.SourceCodeLine = 175;
                CURRENTMAC  .UpdateValue ( __args__ .Mac  ) ; 
                
                __context__.SourceCodeLine = 176;
                MakeString ( MAC_ADDR__DOLLAR__ , "{0}", CURRENTMAC ) ; 
                }
            
            
            __context__.SourceCodeLine = 179;
            if ( Functions.TestForTrue ( Functions.BoolToInt( CURRENTIP != __args__ .IP)) ) 
                {
                __context__.SourceCodeLine = 181;
                CURRENTIP  .UpdateValue ( __args__ .IP  ) ; 
                
                __context__.SourceCodeLine = 182;
                MakeString ( IP__DOLLAR__ , "{0}", CURRENTIP ) ; 
                }
            
        }
        finally { ObjectFinallyHandler();}
        }
        
    /// <summary>
    /// This handler fires on both rising and falling edges, so the device object is told the new
    /// level either way.
    /// </summary>
    object TRANSMITTER_CEC_OnChange_0 ( Object __EventInfo__ )
    
        {
        SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
        
            
            __context__.SourceCodeLine = 97;
            // The input level, 0 or 1, is passed as the third argument, together with the "IN"
            // unit type and this ID.
            BLUSTREAM . CEC ("IN", ID .Value ,  (ushort)( TRANSMITTER_CEC .Value )) ; 
            
        }
        catch ( System.Exception e ) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
        return this;
        
    }
    
/// <summary>
/// The three audio handlers differ only in the mode string they pass with the ID: "AUDORG" here,
/// "AUDANA" for analog and "AUDAUTO" for auto. Each acts on push only, so releasing the button
/// sends nothing.
/// </summary>
object HDMI_AUDIO_OnPush_1 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
    
        
        __context__.SourceCodeLine = 101;
        BLUSTREAM . SetAudio ( ID .Value , "AUDORG") ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
object ANALOG_AUDIO_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
    
        
        __context__.SourceCodeLine = 105;
        BLUSTREAM . SetAudio ( ID .Value , "AUDANA") ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
object AUTO_AUDIO_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
    
        
        __context__.SourceCodeLine = 109;
        BLUSTREAM . SetAudio ( ID .Value , "AUDAUTO") ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
/// <summary>
/// Acts on push only; releasing the input does not trigger a second reboot call.
/// </summary>
object REBOOT_TRANSMITTER_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
    
        
        __context__.SourceCodeLine = 113;
        // The first argument 1 selects a transmitter, so this sends IN<ID> RB; the unit is
        // selected by the second, unlike the other calls here, which pass the ID first.
        BLUSTREAM . Reboot ( 1, ID .Value) ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
/// <summary>
/// Forwards an EDID selection for this ID after a range check.
/// </summary>
object EDID_OnChange_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
    
        
        __context__.SourceCodeLine = 117;
        // The input is read as unsigned, so only the upper bound needs checking. Values 0 through
        // 18 are sent; 19 or more is traced and dropped, so no EDID call is made for it.
        if ( Functions.TestForTrue ( Functions.BoolToInt (EDID  .UshortValue > 18)) ) 
            { 
            __context__.SourceCodeLine = 118;
            Trace( "Invalid value for EDID. Must be between 0 and 18") ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 120;
            BLUSTREAM . EDID ( ID .Value , EDID  .UshortValue) ; 
            }
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
/// <summary>
/// Starts guest mode for this transmitter. Any resulting state change returns through
/// ONGUESTMODEEVENT, which is what drives GUESTMODEACTIVE.
/// </summary>
object GUESTTRANSMITTERSTART_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
    
        
        __context__.SourceCodeLine = 127;
        BLUSTREAM . StartGuestMode ("IN",  ID .Value) ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
/// <summary>
/// StopGuestMode takes no unit type or ID, unlike StartGuestMode, so this call is not tied to this
/// module's ID.
/// </summary>
object GUESTTRANSMITTERSTOP_OnPush_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
    
        
        __context__.SourceCodeLine = 132;
        BLUSTREAM . StopGuestMode () ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
/// <summary>
/// On each new serial value, copies the text and hands it to the device object's SendGuestMode.
/// </summary>
object TRANSMITTERRS232_OnChange_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eventArgsLocal__ = (SignalEventArgs) __EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgsLocal__);
        CrestronString TXDATA;
        // A fresh 256-character ASCII buffer is made on every change, the same capacity given to
        // the TRANSMITTERRS232 input.
        TXDATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 138;
        MakeString ( TXDATA , "{0}", TRANSMITTERRS232 ) ; 
        
        
        __context__.SourceCodeLine = 139;
        // No ID is passed here, unlike the other commands this module sends.
        BLUSTREAM . SendGuestMode ( TXDATA .ToString() ) ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgsLocal__ ); }
    return this;
    
}
    
/// <summary>
/// Hooks the three handlers onto the static ACM200 events, then waits for initialization to
/// complete before returning. Each module instance adds its own delegates, so every instance is
/// called for every event.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
        
        __context__.SourceCodeLine = 194;
        // Each += sits inside its own Enter/Leave pair. Leave is in finally, so the lock is
        // released even if the subscription throws.
        try { g_criticalSection.Enter(); BelraTro.ACM200.GuestModeEvent += new BelraTro.GuestModeEventHandler ( ONGUESTMODEEVENT ) ; } finally { g_criticalSection.Leave(); }
        
        
        __context__.SourceCodeLine = 195;
        try { g_criticalSection.Enter(); BelraTro.ACM200.FeedbackEvent += new BelraTro.FeedbackEventHandler ( ONFEEDBACKEVENT ) ; } finally { g_criticalSection.Leave(); }
        
        
        __context__.SourceCodeLine = 196;
        try { g_criticalSection.Enter(); BelraTro.ACM200.TransmitterEvent += new BelraTro.TransmitterEventHandler ( ONTRANSMITTEREVENT ) ; } finally { g_criticalSection.Leave(); }
        
        
        __context__.SourceCodeLine = 197;
        // This call returns once the framework reports that initialization is complete.
        WaitForInitializationComplete ( ) ; 
        
        
    }
    catch ( System.Exception e ) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    
    /// <summary>
    /// Builds the cache strings and every signal object, then registers each signal in the list for
    /// its kind under its index constant. The input handlers are attached last, after the signals
    /// they hang on already exist.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        CURRENTNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        CURRENTMODEL  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        CURRENTIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        CURRENTMAC  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        // Each signal is created with, and added under, the same index constant, so its own index
        // and its list key agree.
        GUESTTRANSMITTERSTART = new Crestron.Logos.SplusObjects.DigitalInput( GUESTTRANSMITTERSTART__DigitalInput__, this );
        m_DigitalInputList.Add( GUESTTRANSMITTERSTART__DigitalInput__, GUESTTRANSMITTERSTART );
        
        GUESTTRANSMITTERSTOP = new Crestron.Logos.SplusObjects.DigitalInput( GUESTTRANSMITTERSTOP__DigitalInput__, this );
        m_DigitalInputList.Add( GUESTTRANSMITTERSTOP__DigitalInput__, GUESTTRANSMITTERSTOP );
        
        TRANSMITTER_CEC = new Crestron.Logos.SplusObjects.DigitalInput( TRANSMITTER_CEC__DigitalInput__, this );
        m_DigitalInputList.Add( TRANSMITTER_CEC__DigitalInput__, TRANSMITTER_CEC );
        
        HDMI_AUDIO = new Crestron.Logos.SplusObjects.DigitalInput( HDMI_AUDIO__DigitalInput__, this );
        m_DigitalInputList.Add( HDMI_AUDIO__DigitalInput__, HDMI_AUDIO );
        
        ANALOG_AUDIO = new Crestron.Logos.SplusObjects.DigitalInput( ANALOG_AUDIO__DigitalInput__, this );
        m_DigitalInputList.Add( ANALOG_AUDIO__DigitalInput__, ANALOG_AUDIO );
        
        AUTO_AUDIO = new Crestron.Logos.SplusObjects.DigitalInput( AUTO_AUDIO__DigitalInput__, this );
        m_DigitalInputList.Add( AUTO_AUDIO__DigitalInput__, AUTO_AUDIO );
        
        REBOOT_TRANSMITTER = new Crestron.Logos.SplusObjects.DigitalInput( REBOOT_TRANSMITTER__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOT_TRANSMITTER__DigitalInput__, REBOOT_TRANSMITTER );
        
        GUESTMODEACTIVE = new Crestron.Logos.SplusObjects.DigitalOutput( GUESTMODEACTIVE__DigitalOutput__, this );
        m_DigitalOutputList.Add( GUESTMODEACTIVE__DigitalOutput__, GUESTMODEACTIVE );
        
        EDID = new Crestron.Logos.SplusObjects.AnalogInput( EDID__AnalogSerialInput__, this );
        m_AnalogInputList.Add( EDID__AnalogSerialInput__, EDID );
        
        TRANSMITTERRS232 = new Crestron.Logos.SplusObjects.StringInput( TRANSMITTERRS232__AnalogSerialInput__, 256, this );
        m_StringInputList.Add( TRANSMITTERRS232__AnalogSerialInput__, TRANSMITTERRS232 );
        
        NAME__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( NAME__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( NAME__DOLLAR____AnalogSerialOutput__, NAME__DOLLAR__ );
        
        MODEL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( MODEL__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( MODEL__DOLLAR____AnalogSerialOutput__, MODEL__DOLLAR__ );
        
        IP__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( IP__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( IP__DOLLAR____AnalogSerialOutput__, IP__DOLLAR__ );
        
        MAC_ADDR__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( MAC_ADDR__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( MAC_ADDR__DOLLAR____AnalogSerialOutput__, MAC_ADDR__DOLLAR__ );
        
        FEEDBACK = new Crestron.Logos.SplusObjects.StringOutput( FEEDBACK__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FEEDBACK__AnalogSerialOutput__, FEEDBACK );
        
        // Every handler reads this parameter as ID.Value. It is the only value that separates this
        // instance's traffic from that of other instances.
        ID = new Crestron.Logos.SplusObjects.UShortParameter( ID__Parameter__, this );
        m_ParameterList.Add( ID__Parameter__, ID );
        
        
        // CEC uses a change handler, while the audio, reboot and guest-mode inputs use push
        // handlers. EDID and the serial input react to any new value.
        TRANSMITTER_CEC.OnDigitalChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TRANSMITTER_CEC_OnChange_0, false ) ); 
        HDMI_AUDIO.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( HDMI_AUDIO_OnPush_1, false ) ); 
        ANALOG_AUDIO.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ANALOG_AUDIO_OnPush_2, false ) ); 
        AUTO_AUDIO.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( AUTO_AUDIO_OnPush_3, false ) ); 
        REBOOT_TRANSMITTER.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( REBOOT_TRANSMITTER_OnPush_4, false ) ); 
        EDID.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( EDID_OnChange_5, false ) ); 
        GUESTTRANSMITTERSTART.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( GUESTTRANSMITTERSTART_OnPush_6, false ) ); 
        GUESTTRANSMITTERSTOP.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( GUESTTRANSMITTERSTOP_OnPush_7, false ) ); 
        TRANSMITTERRS232.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TRANSMITTERRS232_OnChange_8, false ) ); 
        
        // The NVRAM structure declares no fields of its own, so this module adds nothing to
        // persisted storage.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Creates this instance's device object. Every input handler calls BLUSTREAM, so it must exist
    /// before they run.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        BLUSTREAM  = new BelraTro.ACM200();
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding to the base class unchanged.
    /// </summary>
    public UserModuleClass_BLUSTREAM_ACM200_TRANSMITTER ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Wraps the event type so that each bool result from Reset, Set and Wait becomes 1 for true
    /// and 0 for false.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); } 
        public new int Reset() { return base.Reset() ? 1 : 0; } 
        public new int Set() { return base.Set() ? 1 : 0; } 
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; } 
    }
    
    /// <summary>
    /// Applies the same bool-to-int wrapping to the mutex: WaitForMutex returns 1 on success and 0
    /// otherwise.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
    /// <summary>
    /// Returns 1 for null and 0 for any other object.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    SplusNVRAM _SplusNVRAM = null;
}

}
