// Starts the app on the stand-in phone. A row number taps that row, b is the back button, q quits.
using System;
using RoosterNews;

Phone.Start(Console.Out);
Phone.Show(Console.Out);
string line;
while ((line = Console.ReadLine()) != null && line != "q")
{
	if (line == "b")
	{
		Phone.Back();
	}
	else if (int.TryParse(line, out var row))
	{
		Phone.Tap(row);
	}
	Phone.Show(Console.Out);
}
