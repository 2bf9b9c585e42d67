/*
 * Produces a 12-hour clock string such as "2:05 PM" on a serial output while a digital input is
 * held high. The push and release handlers for that input only set or clear a flag. The endless
 * loop in FunctionMain polls that flag and reads the system time, cutting it to its first five
 * characters. Only when that text differs from the last value seen does it hand the text to
 * TO12HOUR through the shared TEMP string, and TO12HOUR splits hours from minutes and picks the AM
 * or PM format. LogosSplusInitialize must run first, because it creates the strings, the input,
 * the output and the handler bindings that the other methods use.
 */
namespace UserModule_TIME_IN_STRING_FORMAT_12_HOUR
{
    using System;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using Crestron.SimplSharp;

    public class UserModuleClass_TIME_IN_STRING_FORMAT_12_HOUR : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        Crestron.Logos.SplusObjects.DigitalInput UPDATE;
        Crestron.Logos.SplusObjects.StringOutput TIME__DOLLAR__;
        
        public UserModuleClass_TIME_IN_STRING_FORMAT_12_HOUR(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) : base(InstanceName, ReferenceID, nEncodingType){ }
        /// <summary>
        /// Reads TEMP as a 24-hour "HH:MM" string and writes the formatted result to TIME. For
        /// example, "14:05" gives hour 14 and minute 5, so the first branch outputs "2:05 PM".
        /// "00:30" gives "12:30 AM", and "09:07" gives "9:07 AM" because the hour is not padded.
        /// </summary>
        private void TO12HOUR(  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 30;
            // Atoi takes the number at the start of the string, so the colon and the minutes are
            // ignored here.
            TIMEHOUR = (ushort) ( Functions.Atoi( TEMP__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 31;
            // The last two characters are the minutes; the d2 format below restores the leading
            // zero that Atoi drops.
            TIMEMIN = (ushort) ( Functions.Atoi( Functions.Right( TEMP__DOLLAR__ ,  (int) ( 2 ) ) ) ) ; 
            __context__.SourceCodeLine = 32;
            // HOUR holds the same value as TIMEHOUR and is used only to choose the branch.
            HOUR = (ushort) ( Functions.Atoi( TEMP__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 33;
            // Hours 13 to 23 subtract 12, while noon and midnight need their own branches because
            // neither the subtraction nor the plain hour would give 12.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (HOUR > 12))  ) ) 
                { 
                __context__.SourceCodeLine = 35;
                MakeString ( TIME__DOLLAR__ , "{0:d}:{1:d2} PM", (ushort)((ushort)(TIMEHOUR) - (ushort)(12)), TIMEMIN) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 37;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (HOUR == 12))  ) ) 
                    { 
                    __context__.SourceCodeLine = 39;
                    MakeString ( TIME__DOLLAR__ , "12:{0:d2} PM", TIMEMIN) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 41;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (HOUR == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 43;
                        // Midnight, hour 0, is shown as 12 AM.
                        MakeString ( TIME__DOLLAR__ , "12:{0:d2} AM", TIMEMIN) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 47;
                        // Hours 1 to 11 are printed unchanged.
                        MakeString ( TIME__DOLLAR__ , "{0:d}:{1:d2} AM", TIMEHOUR, TIMEMIN) ; 
                        } 
                    
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Only sets the flag that FunctionMain polls; the output itself is written from the loop,
        /// not from this event.
        /// </summary>
        object UPDATE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
            
            __context__.SourceCodeLine = 55;
            UPDATE_TIME = (ushort) ( 1 ) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(eventArgs); }
            return this;
            
        }
        
    /// <summary>
    /// Clearing the flag stops updates, but TIME keeps its last value and TEMP2 keeps the last
    /// minute seen.
    /// </summary>
    object UPDATE_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        
        __context__.SourceCodeLine = 59;
        UPDATE_TIME = (ushort) ( 0 ) ; 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(eventArgs); }
        return this;
        
    }
    
/// <summary>
/// Runs for the life of the module and leaves the loop only if an exception reaches the catch
/// handler.
/// </summary>
public override object FunctionMain (  object __obj__ )
    { 
    try
    {
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
    
    
    
    __context__.SourceCodeLine = 65;
    while ( Functions.TestForTrue  ( ( 1)  ) ) 
        { 
        __context__.SourceCodeLine = 67;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UPDATE_TIME == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 69;
            // The time is read fresh on each pass and then cut to five characters, so seconds are
            // dropped and the comparison below changes at most once a minute.
            TEMP__DOLLAR__  .UpdateValue ( Functions.Time (  )  ) ; 
            __context__.SourceCodeLine = 70;
            TEMP__DOLLAR__  .UpdateValue ( Functions.Left ( TEMP__DOLLAR__ ,  (int) ( 5 ) )  ) ; 
            __context__.SourceCodeLine = 71;
            // TEMP2 starts empty, so the first pass while the input is held always produces
            // output. After a release and a new push within the same minute, nothing is sent
            // again.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMP__DOLLAR__  !=  TEMP2__DOLLAR__))  ) ) 
                { 
                __context__.SourceCodeLine = 73;
                TEMP2__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 74;
                TO12HOUR (  __context__  ) ; 
                } 
            
            } 
        
        __context__.SourceCodeLine = 77;
        // Called on every pass, including passes where the flag is clear, so the loop hands
        // control back to the rest of the program between time reads.
        Functions.ProcessLogic ( ) ; 
        __context__.SourceCodeLine = 65;
        } 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    
}

/// <summary>
/// Returns 1 for null and 0 otherwise, giving an int result instead of a bool.
/// </summary>
public int IsNull ( object obj )
{
    return (obj == null) ? 1 : 0;
}


public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Both working strings hold at most 12 ASCII characters, which is enough for the
    // five-character "HH:MM".
    TEMP__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
    TEMP2__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
    UPDATE = new Crestron.Logos.SplusObjects.DigitalInput( UPDATE__DigitalInput__, this );
    m_DigitalInputList.Add( UPDATE__DigitalInput__, UPDATE );
    
    TIME__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TIME__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( TIME__DOLLAR____AnalogSerialOutput__, TIME__DOLLAR__ );
    
    
    // Binds the push and release of UPDATE to the handlers that set and clear the flag.
    UPDATE.OnDigitalPush.Add( new InputChangeHandlerWrapper( UPDATE_OnPush_0, false ) );
    UPDATE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( UPDATE_OnRelease_1, false ) );
    
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

    /// <summary>
    /// Both indexes are 0 because the module has one digital input and one string output, each
    /// first in its own list.
    /// </summary>
    const uint UPDATE__DigitalInput__ = 0;
    const uint TIME__DOLLAR____AnalogSerialOutput__ = 0;
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {

        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Holds 1 while UPDATE is held and 0 otherwise; it is written by the event handlers and read
    /// by FunctionMain.
    /// </summary>
    ushort UPDATE_TIME = 0;
    ushort TIMEHOUR = 0;
    ushort TIMEMIN = 0;
    ushort HOUR = 0;
    CrestronString TEMP__DOLLAR__;
    CrestronString TEMP2__DOLLAR__;
    
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// These wrappers turn the bool results of the base calls into 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
    }
}
