using System;
using System.Collections;


namespace Reconocedor
{

	/// <summary>
	/// Objeto que reconoce una constante de caracteres: texto entre comillas con digitos, letras, simbolos y caracteres de escape
	/// </summary>
	
	public class ObjetoCteCaracteres
	{
		
		private char x;//Variable que almacena el caracter actual que se lee
		private string  texto;
		private System.Collections.ArrayList pila;
		private char[] caracteres;
		private int pos; // Posicion del caracter actual.
		
		
		
		public ObjetoCteCaracteres(string  text)
		{
			//Inicializa el texto que se va leer
			texto = text;
		}
		
		
		private void  leer()
		{
			//Lee el caractere actual del texto
			pos++;
			if (pos < caracteres.Length)
				x = caracteres[pos];
		}
		
		
		private void  apilar(char caracter)
		{
			pila.Add(caracter);
		}
		
		
		private void  desapilar()
		{
			//imprime la lista en caracteres de los valores existentes actualmente en la pila
			System.String cad = "";
			for (int i = 0; i < pila.Count; i++)
			{
				char caracter = (char) pila[i];
				cad += caracter.ToString();
			}
			pila.Clear();
			System.Console.WriteLine(cad);
		}
		
		
		//inico de metodo reconocedor
		public int  reconocer()
		{
			pos = - 1;
			texto += "$";
			caracteres = texto.ToCharArray();
			pila = new System.Collections.ArrayList();
			
			//lee el primer caracter del texto a reconocer
			leer();
			int r = ntobjetoctecaracteres();
			if (x == '$' && r == - 1)
			{
				return - 1;
			}
			else
			{
				return 1;
			}
		}
		
		
		public int  ntobjetoctecaracteres()
		{
			
			int valor_rt = - 1;
			try
			{
				
				if (x == '"')
				{
					leer();
					valor_rt = ntexpresion();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					if (x == '"')
					{
						leer();
						
						return valor_rt;
					}
					else
					{
						
						return 0;
					}
				}
				else
				{
					
					return 0;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 0;
			}
		}
		
		
		public int  ntexpresion()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == 48 || x == 49 || x == 50 || x == 51 || x == 52 || x == 53 || x == 54 || x == 55 || x == 56 || x == 57)
				{
					valor_rt = ntdigito();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == 65 || x == 66 || x == 67 || x == 68 || x == 69 || x == 70 || x == 71 || x == 72 || x == 73 || x == 74 || x == 75 || x == 76 || x == 77 || x == 78 || x == 'Ñ' || x == 79 || x == 80 || x == 81 || x == 82 || x == 83 || x == 84 || x == 85 || x == 86 || x == 87 || x == 88 || x == 89 || x == 90 || x == 97 || x == 98 || x == 99 || x == 100 || x == 101 || x == 102 || x == 103 || x == 104 || x == 105 || x == 106 || x == 107 || x == 108 || x == 109 || x == 110 || x == 'ñ' || x == 111 || x == 112 || x == 113 || x == 114 || x == 115 || x == 116 || x == 117 || x == 118 || x == 119 || x == 120 || x == 121 || x == 122 || x == 'Á' || x == 'É' || x == 'Í' || x == 'Ó' || x == 'Ú' || x == 'á' || x == 'é' || x == 'í' || x == 'ó' || x == 'ú')
				{
					valor_rt = ntletra();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == ' ' || x == '!' || x == '#' || x == '%' || x == '&' || x == '(' || x == ')' || x == '*' || x == '+' || x == ',' || x == '-' || x == '.' || x == '/' || x == ':' || x == ';' || x == '<' || x == '=' || x == '>' || x == '?' || x == '@' || x == '[' || x == ']' || x == '^' || x == '_' || x == '`' || x == '{' || x == '|' || x == '}' || x == '~')
				{
					valor_rt = ntsimbolo();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '\\')
				{
					valor_rt = ntcaracterescape();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '"')
				{
					
					return valor_rt;
				}
				else
				{
					
					return 1;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 1;
			}
		}
		
		
		public int  ntrestoe()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == 48 || x == 49 || x == 50 || x == 51 || x == 52 || x == 53 || x == 54 || x == 55 || x == 56 || x == 57)
				{
					valor_rt = ntdigito();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == 65 || x == 66 || x == 67 || x == 68 || x == 69 || x == 70 || x == 71 || x == 72 || x == 73 || x == 74 || x == 75 || x == 76 || x == 77 || x == 78 || x == 'Ñ' || x == 79 || x == 80 || x == 81 || x == 82 || x == 83 || x == 84 || x == 85 || x == 86 || x == 87 || x == 88 || x == 89 || x == 90 || x == 97 || x == 98 || x == 99 || x == 100 || x == 101 || x == 102 || x == 103 || x == 104 || x == 105 || x == 106 || x == 107 || x == 108 || x == 109 || x == 110 || x == 'ñ' || x == 111 || x == 112 || x == 113 || x == 114 || x == 115 || x == 116 || x == 117 || x == 118 || x == 119 || x == 120 || x == 121 || x == 122 || x == 'Á' || x == 'É' || x == 'Í' || x == 'Ó' || x == 'Ú' || x == 'á' || x == 'é' || x == 'í' || x == 'ó' || x == 'ú')
				{
					valor_rt = ntletra();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == ' ' || x == '!' || x == '#' || x == '%' || x == '&' || x == '(' || x == ')' || x == '*' || x == '+' || x == ',' || x == '-' || x == '.' || x == '/' || x == ':' || x == ';' || x == '<' || x == '=' || x == '>' || x == '?' || x == '@' || x == '[' || x == ']' || x == '^' || x == '_' || x == '`' || x == '{' || x == '|' || x == '}' || x == '~')
				{
					valor_rt = ntsimbolo();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '\\')
				{
					valor_rt = ntcaracterescape();
					if (valor_rt != - 1)
					{
						return valor_rt;
					}
					valor_rt = ntrestoe();
					
					return valor_rt;
				}
				else if (x == '"')
				{
					
					return valor_rt;
				}
				else
				{
					
					return 2;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 2;
			}
		}
		
		
		public int  ntcaracterescape()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '\\')
				{
					leer();
					valor_rt = ntrestoce();
					
					return valor_rt;
				}
				else
				{
					
					return 3;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 3;
			}
		}
		
		
		public int  ntrestoce()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '\'')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '"')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'r')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'n')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 't')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '\\')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else
				{
					
					return 4;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 4;
			}
		}
		
		
		public int  ntdigito()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == '0')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '1')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '2')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '3')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '4')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '5')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '6')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '7')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '8')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '9')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else
				{
					
					return 5;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 5;
			}
		}
		
		
		public int  ntletra()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == 'A')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'B')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'C')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'D')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'E')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'F')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'G')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'H')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'I')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'J')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'K')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'L')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'M')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'N')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Ñ')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'O')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'P')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Q')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'R')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'S')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'T')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'U')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'V')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'W')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'X')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Y')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Z')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'a')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'b')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'c')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'd')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'e')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'f')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'g')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'h')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'i')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'j')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'k')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'l')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'm')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'n')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'ñ')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'o')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'p')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'q')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'r')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 's')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 't')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'u')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'v')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'w')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'x')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'y')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'z')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Á')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'É')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Í')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Ó')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'Ú')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'á')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'é')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'í')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'ó')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == 'ú')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else
				{
					
					return 6;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 6;
			}
		}
		
		
		public int  ntsimbolo()
		{
			int valor_rt = - 1;
			try
			{
				
				if (x == ' ')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '!')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '#')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '%')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '&')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '(')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ')')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '*')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '+')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ',')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '-')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '.')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '/')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ':')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ';')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '<')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '=')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '>')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '?')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '@')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '[')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == ']')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '^')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '_')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '`')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '{')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '|')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '}')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else if (x == '~')
				{
					apilar(x);
					leer();
					
					return valor_rt;
				}
				else
				{
					
					return 7;
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(e.Message);
				return 7;
			}
		}
	}
}
