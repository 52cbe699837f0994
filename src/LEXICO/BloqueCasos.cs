/*
 * Collects one switch construct (its expression, its Caso entries and its default-branch lines)
 * and renders it as C# switch text. ToString emits the cases in insertion order through each
 * Caso's own ToString, then a default block holding every stored line, tab-indented.
 */
using System.Collections;

namespace LEXICO
{
    class BloqueCasos
    {
        public ArrayList instrucciones_otros;
        public ArrayList casos;
        public string expresion;

        public BloqueCasos()
        {
        }
        public void agregarCaso(Caso caso)
        {
            casos.Add(caso);
        }
        public void agregar_instrucciones_otros(string otros)
        {
            instrucciones_otros.Add(otros);
        }
        public override string ToString()
        {
            string casos = "switch (" + expresion + "){\n";
            for (int i = 0; i < this.casos.Count; i++)
            {
                Caso instruccion = (Caso)this.casos[i];
                casos += instruccion.ToString();
            }
            casos += "\ndefault:{\n";
            for (int i = 0; i < instrucciones_otros.Count;i++)
            {
                string instruccion = (string)instrucciones_otros[i];
                casos += "\t" + instruccion + "\n";
            }
            // The first brace closes the default block and the second closes the switch, so both
            // are needed even when no default lines were added.
            casos += "\n}}\n";
            return casos;
        }
    }
}
