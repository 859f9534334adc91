/*
 * Builds two Principal objects, one with no argument and one with 2, and prints their Sumado3
 * results on one line, separated by a space.
 */
using System;
using Espacio;

class DesdeCS {
        public DesdeCS() {}

        public static void Main () {
                Principal principalUno = new Principal();
                Principal principalDos = new Principal(2);

                Console.WriteLine ("{0} {1}", principalUno.Sumado3(), principalDos.Sumado3());
        }
}
