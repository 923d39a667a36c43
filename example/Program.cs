// The start: builds the scene, runs its first frame and prints the state; then reads commands,
// one a line, and prints the state after each.
var escena = new Escena ();
Console.WriteLine (escena.Estado ());
for (string linea; (linea = Console.ReadLine ()) != null;) {
	Console.WriteLine ("> " + linea);
	Console.WriteLine (escena.Orden (linea) ?? escena.Estado ());
}
