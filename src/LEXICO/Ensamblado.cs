using System;

namespace LEXICO
{
	/// <summary>
	/// Summary description for Ensamblado.
	/// </summary>
	public class Ensamblado
	{
		private string name;			// nombre del ensamblado
		public bool es_plataforma;		// indica si es un ensamblado de Plataforma (librerias de codigo nativo)

		public Ensamblado()
		{
		}
		
		public string Nombre
		{
			get {return name;}
			set {name = value;} 
		}
		
		// Constructor de la clase
		public Ensamblado(string nombre)
		{
			name = nombre;
		}
		// Indica si es un ensamblado de Framework o que pertenece a la Plataforma
		public bool es_net()
		{
			// Only the last path part is kept, so a full path works.
			System.IO.FileInfo f = new System.IO.FileInfo(name);
			string NombreAssembly = f.Name;
			// Cutting 4 characters fits both .dll and .exe, so only the last extension goes:
			// Foo.Bar.dll gives Foo.Bar.
			if (NombreAssembly.ToLower().EndsWith(".dll") || NombreAssembly.ToLower().EndsWith(".exe")) // quita la extension si la tiene
				NombreAssembly = NombreAssembly.Substring(0, NombreAssembly.Length - 4);
			// Any name starting with system in any case counts, such as System.Xml.
			return NombreAssembly.ToLower().StartsWith("system");
		}
		// extraer el nombre del ensamblado
		public string NS()
		{
			System.IO.FileInfo f = new System.IO.FileInfo(name);
			string NombreAssembly = f.Name;
			if (NombreAssembly.ToLower().EndsWith(".dll") || NombreAssembly.ToLower().EndsWith(".exe")) // quita la extension si la tiene
				NombreAssembly = NombreAssembly.Substring(0, NombreAssembly.Length - 4);
			return NombreAssembly;
		}
	}
}
