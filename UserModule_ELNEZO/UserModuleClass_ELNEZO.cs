/*
 * Bridges control-system signals to an ACM200 device object: one digital input, three analog
 * inputs and two string inputs are registered, and changes on four of them become ACM200 calls.
 * LogosSplusInitialize creates and registers the signals and change handlers, and
 * LogosSimplSharpInitialize creates the ACM200 instance. FunctionMain then subscribes to the
 * guest-mode event and starts the device with the IP address and poll time parameters. Video wall
 * requests are range-checked before they reach the device, while IR and custom commands pass
 * straight through. Guest-mode notifications flow back the other way and drive the single digital
 * output.
 */
namespace UserModule_ELNEZO
{
    using System;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using BelraTro;
    using Crestron.SimplSharp; 

    public class UserModuleClass_ELNEZO : SplusObject
    {
        /// <summary>
        /// Static, so one lock is shared by every instance of this module; it serializes the
        /// subscriptions each instance adds to the static ACM200 guest-mode event.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Signal indices are counted per signal kind. Analog and string inputs share one sequence
        /// (0 to 4), so VIDEOWALLGROUP is string index 3 even though it is the first string input.
        /// </summary>
        private const uint IR_PORT__DigitalInput__ = 0;
        private const uint VIDEOWALLCONFIG__AnalogSerialInput__ = 0;
        private const uint VIDEOWALL__AnalogSerialInput__ = 1;
        private const uint VIDEOWALLTRANSMITTER__AnalogSerialInput__ = 2;
        private const uint VIDEOWALLGROUP__AnalogSerialInput__ = 3;
        private const uint CUSTOMCOMMAND__AnalogSerialInput__ = 4;
        private const uint GUESTMODEACTIVE__DigitalOutput__ = 0;
        /// <summary>
        /// Parameters are numbered from 10, separate from the input and output indices.
        /// </summary>
        private const uint POLLTIME__Parameter__ = 10;
        private const uint IP_ADDRESS__Parameter__ = 11;
        
        private Crestron.Logos.SplusObjects.DigitalInput IR_PORT;
        
        private Crestron.Logos.SplusObjects.AnalogInput VIDEOWALLCONFIG;
        private Crestron.Logos.SplusObjects.AnalogInput VIDEOWALL;
        private Crestron.Logos.SplusObjects.AnalogInput VIDEOWALLTRANSMITTER;
        
        private Crestron.Logos.SplusObjects.StringInput VIDEOWALLGROUP;
        private Crestron.Logos.SplusObjects.StringInput CUSTOMCOMMAND;
        
        private Crestron.Logos.SplusObjects.DigitalOutput GUESTMODEACTIVE;
        /// <summary>
        /// Created in LogosSimplSharpInitialize and started in FunctionMain; every change handler
        /// calls into it.
        /// </summary>
        private ACM200 IXSAVAN;
        private Crestron.Logos.SplusObjects.UShortParameter POLLTIME;
        private Crestron.Logos.SplusObjects.StringParameter IP_ADDRESS;
        /// <summary>
        /// Wraps CEvent so its bool results come back as 1 or 0, the integer truth values the
        /// handlers' Functions.TestForTrue checks work with.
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
        /// Same bool-to-int wrapping as __CEvent__, applied to CMutex.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 for null and 0 otherwise, rather than a bool.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// An empty structure: no fields are declared, so nothing is kept in NVRAM, but it is still
        /// built and assigned to NVRAM during LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {   }
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Startup routine: attach the event handler, wait until the signals are initialized, then
        /// start the device.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 131;
                // The event is static on ACM200, so each module instance adds its own handler and
                // each one runs whenever the event is raised.
                g_criticalSection.Enter();
                try
                {
                
                BelraTro.ACM200.GuestModeEvent  += new BelraTro.GuestModeEventHandler(ONGUESTMODEEVENT);
                
                
                }
                finally
                { 
                    g_criticalSection.Leave();
                }
                
                __context__.SourceCodeLine = 132;
                // Blocks until the inputs and parameters hold their initial values, so the init
                // call below reads a real IP address and poll time.
                WaitForInitializationComplete();
                __context__.SourceCodeLine = 133;
                // The handler is already attached at this point, so a guest-mode event raised
                // while init runs still reaches the output.
                IXSAVAN . init ( IP_ADDRESS.ToString() ,  POLLTIME.Value) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
    /// <summary>
    /// Runs on both rising and falling edges, because the handler is registered on every digital
    /// change.
    /// </summary>
    private object IR_PORT_OnChange_0 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 95;
            // The digital value is 0 or 1, so ACM200.IR receives 0 or 1.
            IXSAVAN . IR ( (ushort)(IR_PORT  .Value)) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
        }
    
    /// <summary>
    /// Only a VIDEOWALLCONFIG change triggers this. A change to VIDEOWALL alone sends nothing; its
    /// current value is read the next time VIDEOWALLCONFIG changes.
    /// </summary>
    private object VIDEOWALLCONFIG_OnChange_1 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 99;
            // Values are unsigned, so checking above 9 enforces 0 to 9. For example, VIDEOWALL 3
            // with VIDEOWALLCONFIG 12 only logs the trace and no device call is made.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( VIDEOWALL  .UshortValue > 9 )) || Functions.TestForTrue ( Functions.BoolToInt ( VIDEOWALLCONFIG  .UshortValue > 9 )) ))  ) ) 
                { 
                __context__.SourceCodeLine = 100;
                Trace( "Invalid value for videoWall or VideoWallConfig. Both must be between 0 and 9") ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 102;
                // Argument order is wall first, then configuration.
                IXSAVAN . VideoWall ( VIDEOWALL.UshortValue ,  VIDEOWALLCONFIG.UshortValue) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
        }
    
    /// <summary>
    /// A VIDEOWALLGROUP string change is the trigger here. VIDEOWALLTRANSMITTER has no handler of
    /// its own, so its value is only sent from this path.
    /// </summary>
    private object VIDEOWALLGROUP_OnChange_2 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 106;
            // Uses the same 0 to 9 check as the configuration handler. The group string and
            // transmitter value are not checked.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( VIDEOWALL  .UshortValue > 9 )) || Functions.TestForTrue ( Functions.BoolToInt ( VIDEOWALLCONFIG  .UshortValue > 9 )) ))  ) ) 
                { 
                __context__.SourceCodeLine = 107;
                Trace( "Invalid value for videoWall or VideoWallConfig. Both must be between 0 and 9") ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 109;
                // The group string comes from an input declared with a maximum length of 1.
                IXSAVAN . VideoWallGroup ( VIDEOWALL.UshortValue ,  VIDEOWALLCONFIG.UshortValue ,  VIDEOWALLGROUP.ToString() ,  VIDEOWALLTRANSMITTER.UshortValue) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
        }
    
    /// <summary>
    /// Passes the input text to the device unchanged, with no validation.
    /// </summary>
    private object CUSTOMCOMMAND_OnChange_3 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 114;
            IXSAVAN . CustomCommand ( CUSTOMCOMMAND.ToString() ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
        }
    
    /// <summary>
    /// Called from the ACM200 side rather than from a signal change, so it starts its context with
    /// the SIMPL# delegate variant.
    /// </summary>
    public void ONGUESTMODEEVENT ( object __sender__ )
        { 
        // The single parameter carries the event arguments, so it is cast to GuestModeEventArgs.
        BelraTro.GuestModeEventArgs args = (BelraTro.GuestModeEventArgs)__sender__;
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 119;
            // There is no catch block here, so an exception in this handler propagates back to
            // whoever raised the event.
            GUESTMODEACTIVE  .Value = args.Active ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        
        }
    
    /// <summary>
    /// Creates every signal object and registers it under its index in the matching list, then
    /// attaches the change handlers.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        IR_PORT = new Crestron.Logos.SplusObjects.DigitalInput( IR_PORT__DigitalInput__, this );
        m_DigitalInputList.Add( IR_PORT__DigitalInput__, IR_PORT );
        
        GUESTMODEACTIVE = new Crestron.Logos.SplusObjects.DigitalOutput( GUESTMODEACTIVE__DigitalOutput__, this );
        m_DigitalOutputList.Add( GUESTMODEACTIVE__DigitalOutput__, GUESTMODEACTIVE );
        
        VIDEOWALLCONFIG = new Crestron.Logos.SplusObjects.AnalogInput( VIDEOWALLCONFIG__AnalogSerialInput__, this );
        m_AnalogInputList.Add( VIDEOWALLCONFIG__AnalogSerialInput__, VIDEOWALLCONFIG );
        
        VIDEOWALL = new Crestron.Logos.SplusObjects.AnalogInput( VIDEOWALL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( VIDEOWALL__AnalogSerialInput__, VIDEOWALL );
        
        VIDEOWALLTRANSMITTER = new Crestron.Logos.SplusObjects.AnalogInput( VIDEOWALLTRANSMITTER__AnalogSerialInput__, this );
        m_AnalogInputList.Add( VIDEOWALLTRANSMITTER__AnalogSerialInput__, VIDEOWALLTRANSMITTER );
        
        // Declared with a maximum length of 1 character.
        VIDEOWALLGROUP = new Crestron.Logos.SplusObjects.StringInput( VIDEOWALLGROUP__AnalogSerialInput__, 1, this );
        m_StringInputList.Add( VIDEOWALLGROUP__AnalogSerialInput__, VIDEOWALLGROUP );
        
        // Declared with a maximum length of 256 characters.
        CUSTOMCOMMAND = new Crestron.Logos.SplusObjects.StringInput( CUSTOMCOMMAND__AnalogSerialInput__, 256, this );
        m_StringInputList.Add( CUSTOMCOMMAND__AnalogSerialInput__, CUSTOMCOMMAND );
        
        POLLTIME = new UShortParameter( POLLTIME__Parameter__, this );
        m_ParameterList.Add( POLLTIME__Parameter__, POLLTIME );
        
        IP_ADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IP_ADDRESS__Parameter__, this );
        m_ParameterList.Add( IP_ADDRESS__Parameter__, IP_ADDRESS );
        
        
        // Only four inputs get handlers. VIDEOWALL and VIDEOWALLTRANSMITTER are read on demand by
        // the handlers and never trigger anything themselves.
        IR_PORT.OnDigitalChange.Add( new InputChangeHandlerWrapper( IR_PORT_OnChange_0, false ) );
        VIDEOWALLCONFIG.OnAnalogChange.Add( new InputChangeHandlerWrapper( VIDEOWALLCONFIG_OnChange_1, false ) );
        VIDEOWALLGROUP.OnSerialChange.Add( new InputChangeHandlerWrapper( VIDEOWALLGROUP_OnChange_2, false ) );
        CUSTOMCOMMAND.OnSerialChange.Add( new InputChangeHandlerWrapper( CUSTOMCOMMAND_OnChange_3, false ) );
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the device object that FunctionMain later starts with init.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        IXSAVAN  = new ACM200();
        
        
    }
    
    public UserModuleClass_ELNEZO ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
}

}
