// Tests of the module's two jobs, with the module driven as the processor's program drives it.
using System.Diagnostics;
using System.Threading;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using UserModule_TIME_IN_STRING_FORMAT_12_HOUR;
using Xunit;

public class ModuleTests
{
    static UserModuleClass_TIME_IN_STRING_FORMAT_12_HOUR Start()
    {
        var module = new UserModuleClass_TIME_IN_STRING_FORMAT_12_HOUR( "TIME", "1", CrestronStringEncoding.eEncodingASCII );
        module.LogosSplusInitialize();
        new Thread( () => module.FunctionMain( null ) ) { IsBackground = true }.Start();
        return module;
    }

    /// <summary>
    /// Polls every 10 ms for up to 2000 ms because the module's own thread writes the output, not
    /// the test thread; the final assert makes a timeout fail with the last value seen.
    /// </summary>
    static void WaitFor( UserModuleClass_TIME_IN_STRING_FORMAT_12_HOUR module, string expected )
    {
        var watch = Stopwatch.StartNew();
        while ( module.m_StringOutputList[0].Value != expected && watch.ElapsedMilliseconds < 2000 ) Thread.Sleep( 10 );
        Assert.Equal( expected, module.m_StringOutputList[0].Value );
    }

    /// <summary>
    /// The cases cover the edges of the 12-hour form: hour 0 shows as 12 AM, hour 12 as 12 PM and
    /// hour 15 as 3 PM, while the hour keeps no leading zero and the minutes keep two digits.
    /// </summary>
    [Theory]
    [InlineData( 15, 7, "3:07 PM" )]
    [InlineData( 12, 0, "12:00 PM" )]
    [InlineData( 0, 30, "12:30 AM" )]
    [InlineData( 9, 5, "9:05 AM" )]
    public void HeldUpdateShowsClockInTwelveHourForm( int hours, int minutes, string expected )
    {
        var module = Start();
        // SetClock sets a static shift in Functions, so every module in the process reads the same
        // clock.
        Functions.SetClock( hours, minutes, 0 );
        module.m_DigitalInputList[0].Push();
        WaitFor( module, expected );
    }

    [Fact]
    public void ReleaseKeepsLastTextUntilNextPush()
    {
        var module = Start();
        var update = module.m_DigitalInputList[0];
        Functions.SetClock( 23, 58, 0 );
        update.Push();
        WaitFor( module, "11:58 PM" );
        // The input is still held here, so the new minute must show up without another push.
        Functions.SetClock( 23, 59, 0 );
        WaitFor( module, "11:59 PM" );
        update.Release();
        // After release the clock moves, and the text must stay "11:59 PM" through the 200 ms
        // wait; the next push then brings in the new time.
        Functions.SetClock( 10, 0, 0 );
        Thread.Sleep( 200 );
        Assert.Equal( "11:59 PM", module.m_StringOutputList[0].Value );
        update.Push();
        WaitFor( module, "10:00 AM" );
    }
}
