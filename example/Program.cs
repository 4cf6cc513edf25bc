// Plays the host: NAME=VALUE arguments to the plug-in, then what it drew.
using Mrx.Plugin;
using System;
using System.Collections.Generic;

// Each NAME=VALUE argument goes into d if its value parses as a double and into s otherwise. The
// plug-in's draw delegate then gets both, and each polyline whose id it puts in tempIds is printed
// with its points and XData.
var s = new Dictionary<string, string>();
var d = new Dictionary<string, double>();
foreach (string arg in args)
{
    // Splitting into at most two parts keeps any later '=' in the value, so a=b=c gives the name a
    // and the value b=c.
    string[] kv = arg.Split('=', 2);
    // A repeated name overwrites its earlier value in whichever dictionary the new value lands in.
    if (double.TryParse(kv[1], out double v)) d[kv[0]] = v; else s[kv[0]] = kv[1];
}
var (names, draw) = new DrawMethod_TLJzf.DrawMethod_TLJzf().DrawMethod();
Console.WriteLine("Names: " + string.Join(", ", names));
var tempIds = new List<ulong>();
draw(s, d, tempIds);
foreach (ulong id in tempIds)
{
    Pline p = CCreateObject.Get(id);
    Console.WriteLine($"Id {id}, closed: {p.Closed}");
    foreach (Point pt in p.Points)
        Console.WriteLine($"  ({pt.X}, {pt.Y}, {pt.Z})");
    foreach (var x in p.XData)
        Console.WriteLine($"  {x.Key} = {x.Value}");
}
