// Stand-in for the RevMob plug-in: only the member that revmobx calls. It is not the plug-in and
// reaches no ad network: starting a session writes a line on standard output.
using System;
using System.Collections.Generic;

public class RevMob
{
    public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
    {
        Console.WriteLine($"revmob session for {gameObjectName} with {string.Join(", ", appIds)}");
        return new RevMob();
    }
}
