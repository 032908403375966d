// stubs/Device: a console phone, the stand-in of the device that runs RenvoNor on stubs/Android.
// Commands, one a line: tap N, pull, menu ID, click ID, drawer, back, boot, alarm, net on, net off, quit.
var phone = new Phone();
Console.Write(phone.Screen());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
    Console.Write(phone.Do(line));
