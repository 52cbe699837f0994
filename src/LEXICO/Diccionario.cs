using System;

namespace LEXICO
{
	/// <summary>
	/// Summary description for Diccionario.
	/// </summary>
	public class Diccionario
	{
		// Almacena las palabras
		private string[] palabras;
		// Almacena los significados separados por comas
		private string[] significados;
		
		// Constructor de la clase Diccionario
		public Diccionario(string[] words)
		{
			palabras = new string[words.Length];
			// Copia el arreglo de palabras
			words.CopyTo(palabras,0);
			// Meanings start as a copy of the words, so every word is its own first meaning and
			// both arrays share indexes.
			significados = new string[words.Length];
			// Copia el arreglo de significados
			words.CopyTo(significados,0);
		}
		
		// Retorna la palabra perteneciente a un significado, vacio si no existe
		public string ObtenerPalabra(string significado)
		{
			for (int i=0;i<palabras.Length;i++)
			{
				// Obtener significados separados por coma
				string[] sigs = ObtenerSignificados(i);
				// Si pertenece a alguno retornar la palabra
				if (sigs.Length>0 && Contiene(sigs,significado))
				{
					return palabras[i];
				}
			}
			// No se encontró ninguna palabra que coincida con el significado
			return "";
		}
		
		// Agrega un significado a los significados de una palabra
		public void AgregarSignificado(string palabra, string significado)
		{
			for (int i=0;i<palabras.Length;i++)
			{
				if (palabras[i].ToLower() == palabra.ToLower())
				{
					// Appends to every case-insensitive match: word x with meaning x plus y gives
					// "x,y". An unknown word changes nothing.
					significados[i] = significados[i] + "," + significado;
				}
			}
		}
		
		// Retornar true si la palabra esta dentro de las palabras que forman un significado
		private bool Contiene(string[] coleccion,string palabra)
		{
			for (int i=0;i<coleccion.Length;i++)
			{
				if (coleccion[i].ToLower() == palabra.ToLower())
					return true;
			}
			return false;
		}
		
		// Obtiene los significados de cada palabra separados por comas
		private string[] ObtenerSignificados(int pos)
		{
			if (significados[pos] != null)
			{
				char[] separador = {','};
				// Parts are not trimmed, so " y" never matches "y" in Contiene.
				string[] words = significados[pos].Split(separador);
				return words;
			}
			else
			{
				string [] vacio = new string[0];
				return vacio;
			}
		}
	}
}
