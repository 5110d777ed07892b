/*
 * Turns on test mode, logs each argument, prints a DebugLog path, then awaits a fast and a slow
 * task through WithTimeout.
 */
#:project ../src/BackEnd.csproj
using Parse;
using Parse.Internal;
ParseClient.CurrentConfiguration.IsTest = true;
var log = new LogServices();
foreach (var text in args)
{
    log.AppendFile(text);
}
Console.WriteLine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DebugLog"));
Console.WriteLine("in time: " + await Task.FromResult(1).WithTimeout(1000));
// The tests expect a timed-out task to give its default, here 0.
Console.WriteLine("too slow: " + await Task.Delay(2000).ContinueWith(_ => 2).WithTimeout(100));
