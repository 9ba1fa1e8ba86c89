' Stands in for the Vex Screen app's launcher, which can't be had here: it only says it ran.
WScript.Echo "Vex Screen"
