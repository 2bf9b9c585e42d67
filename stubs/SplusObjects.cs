// Stand-in for the control processor's runtime: the module's base class and its signals,
// with Push, Release and the output text for the host that drives it.
namespace Crestron.Logos.SplusObjects
{
    using System;
    using System.Collections.Generic;

    public enum CrestronStringEncoding { eEncodingASCII }

    public abstract class SplusObject
    {
        public Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected SplusStructureBase NVRAM;

        public SplusObject( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) { }

        public abstract object FunctionMain( object __obj__ );
        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();

        protected SplusExecutionContext SplusThreadStartCode( SignalEventArgs eventArgs ) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }
        protected void ObjectCatchHandler( Exception e ) { Console.Error.WriteLine( e ); }
        protected void ObjectFinallyHandler( SignalEventArgs eventArgs = null ) { }

        protected void MakeString( StringOutput output, string format, params object[] args )
        {
            output.Value = string.Format( format, args );
        }
    }

    public class DigitalInput
    {
        public List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        public DigitalInput( uint signalIndex, SplusObject owner ) { }

        public void Push() { Run( OnDigitalPush ); }
        public void Release() { Run( OnDigitalRelease ); }

        static void Run( List<InputChangeHandlerWrapper> handlers )
        {
            foreach ( InputChangeHandlerWrapper wrapper in handlers ) wrapper.Handler( new SignalEventArgs() );
        }
    }

    public class InputChangeHandlerWrapper
    {
        public Func<object, object> Handler;

        public InputChangeHandlerWrapper( Func<object, object> handler, bool flag ) { Handler = handler; }
    }

    public class StringOutput
    {
        public string Value = "";

        public StringOutput( uint signalIndex, SplusObject owner ) { }
    }

    public class CrestronString
    {
        string m_Value = "";

        public CrestronString( CrestronStringEncoding encoding, int maxLength, SplusObject owner ) { }

        public void UpdateValue( string value ) { m_Value = value; }

        public static implicit operator string( CrestronString s ) { return s.m_Value; }
        public static bool operator ==( CrestronString a, CrestronString b ) { return (string)a == (string)b; }
        public static bool operator !=( CrestronString a, CrestronString b ) { return (string)a != (string)b; }
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SplusStructureBase
    {
        public SplusStructureBase( SplusObject caller ) { }

        public void PopulateCustomAttributeList( bool flag ) { }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute( int index, bool flag1, bool flag2 ) { }
    }
}
