// Stand-in for the control processor's runtime: the library functions that the module calls,
// on a clock that the host can set.
namespace Crestron.Logos.SplusLibrary
{
    using System;
    using System.Threading;

    public static class Functions
    {
        static TimeSpan m_ClockShift = TimeSpan.Zero;

        // For the host: sets the processor clock, which then runs on with this machine's clock.
        public static void SetClock( int hours, int minutes, int seconds )
        {
            m_ClockShift = new TimeSpan( hours, minutes, seconds ) - DateTime.Now.TimeOfDay;
        }

        static DateTime Now() { return DateTime.Now + m_ClockShift; }

        public static string Time() { return Now().ToString( "HH:mm:ss" ); }

        public static int Atoi( string source )
        {
            int start = 0;
            while ( start < source.Length && !char.IsDigit( source[start] ) ) start++;
            int value = 0;
            for ( int i = start; i < source.Length && char.IsDigit( source[i] ); i++ )
                value = value * 10 + ( source[i] - '0' );
            return value;
        }

        public static string Left( string source, int length )
        {
            return source.Substring( 0, Math.Min( length, source.Length ) );
        }

        public static string Right( string source, int length )
        {
            return source.Substring( source.Length - Math.Min( length, source.Length ) );
        }

        public static int BoolToInt( bool value ) { return value ? 1 : 0; }
        public static bool TestForTrue( int value ) { return value != 0; }
        public static void ProcessLogic() { Thread.Sleep( 10 ); }
    }
}
