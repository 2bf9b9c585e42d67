// Does the host's part on the stand-in runtime: starts the module, then takes each argument in turn
// (HH:MM sets the clock, push and release drive UPDATE) and prints TIME$ after it.
using System;
using System.Threading;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using UserModule_TIME_IN_STRING_FORMAT_12_HOUR;

var module = new UserModuleClass_TIME_IN_STRING_FORMAT_12_HOUR( "TIME", "1", CrestronStringEncoding.eEncodingASCII );
module.LogosSplusInitialize();
module.LogosSimplSharpInitialize();
new Thread( () => module.FunctionMain( null ) ) { IsBackground = true }.Start();
var update = module.m_DigitalInputList[0];

foreach ( string arg in args )
{
    string[] parts = arg.Split( ':' );
    if ( arg == "push" ) update.Push();
    else if ( arg == "release" ) update.Release();
    else if ( parts.Length == 2 && int.TryParse( parts[0], out int hours ) && int.TryParse( parts[1], out int minutes ) )
        Functions.SetClock( hours, minutes, 0 );
    Thread.Sleep( 200 );
    Console.WriteLine( "{0}: TIME$ = \"{1}\"", arg, module.m_StringOutputList[0].Value );
}
