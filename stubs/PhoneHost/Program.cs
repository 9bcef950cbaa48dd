// Stand-in for the phone itself: starts the app at its manifest's page and prints the page. Each
// typed line acts on it: NAME taps that element, NAME N chooses item N of a list, back is the Back
// key (on the first page it closes the app); several separated by ";" act at once. After each line
// time passes and the page is printed again. End of input closes the app.
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using WindowsPhone;

Console.OutputEncoding = Encoding.UTF8;
Device.Start(new WhatWord.App());
Console.Write(Device.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    foreach (var command in line.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
    {
        if (command == "back")
        {
            if (!Device.Back()) return;
            continue;
        }
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var element = Device.Frame.Content.FindName(words[0]) as FrameworkElement;
        var done = element != null && (words.Length > 1
            ? element is ListBox list && int.TryParse(words[1], out var index) && Device.Select(list, index)
            : Device.Tap(element));
        if (!done) Console.WriteLine(command + ": nothing happens (no such element or item, hidden or disabled)");
    }
    Device.Tick();
    Console.Write(Device.Screen());
}
