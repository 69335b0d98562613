// Plays the scene from standard input: each line is "keys frames [x y]", the keys held (letters among a, d, w;
// "-" holds none) for that many frames, with the mouse from then on at screen pixel (x, y).
using UnityEngine;

var escena = new Escena();
string linea;
while ((linea = System.Console.ReadLine()) != null)
{
    var partes = linea.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
    if (partes.Length < 2) continue;
    Motor.Teclas = partes[0];
    if (partes.Length >= 4) Motor.Raton = new Vector3(float.Parse(partes[2]), float.Parse(partes[3]), 0);
    for (int cuadro = int.Parse(partes[1]); cuadro > 0; cuadro--) Motor.Cuadro();
    System.Console.WriteLine(escena.Estado());
}
