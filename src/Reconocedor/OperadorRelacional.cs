/*
 * Checks whether a string is exactly one relational operator, using one method per grammar rule
 * over a character cursor that ends in a '$' marker. reconocer sets up the cursor and must run
 * before the rule methods, which read the current character x. The accepted forms are "=", ">",
 * "<", ">=", "><", "<=" and "<>". Each rule returns -1 when it matched and a nonzero code
 * otherwise; reconocer reduces this to -1 for a match that consumed the whole input and 1 for
 * anything else.
 */
using System;
using System.Collections;

namespace Reconocedor
{
    public class OperadorRelacional
    {
        char x;
        string texto;
        ArrayList pila;
        char[] caracteres;
        int pos;

        public OperadorRelacional(string text)
        {
            texto = text;
        }

        /// <summary>
        /// Past the end, x keeps its last value, which is '$' once reconocer has appended it, so
        /// the rules can keep testing for the end marker.
        /// </summary>
        private void leer()
        {
            pos++;
            if (pos < caracteres.Length)
                x = caracteres[pos];
        }

        private void apilar(char caracter)
        {
            pila.Add(caracter);
        }

        /// <summary>
        /// Joins the stacked characters in push order, prints them and empties the stack.
        /// </summary>
        private void desapilar()
        {
            string respuestaPila = "";
            for (int i = 0; i < pila.Count; i++)
            {
                char caracter = (char)pila[i];
                respuestaPila += caracter.ToString();
            }
            pila.Clear();
            Console.WriteLine(respuestaPila);
            return;
        }

        public  int reconocer()
        {
            pos = -1;
            texto = texto + "$";
            caracteres = texto.ToCharArray();
            pila = new ArrayList();
            leer();
            int respuesta = ntoper_igual();
            // Example: "<=" becomes "<=$"; '<' leads to ntresto2, which stacks '=' and then reads
            // '$', so both tests hold and -1 is returned. For "=>", the rule matches '=' but x is
            // '>', so the result is 1.
            if (x == '$' && respuesta == -1)
                return -1;
            return 1;
        }

        public  int ntoper_igual()
        {
            int respuesta = -1;
            try
            {
                // Only '=' is stacked in this rule; a leading '>' or '<' is consumed without being
                // pushed.
                if (x == '>')
                {
                    leer();
                    respuesta = ntresto1_oper_igual();
                    return respuesta;
                }
                if (x == '<')
                {
                    leer();
                    respuesta = ntresto2_oper_igual();
                    return respuesta;
                }
                if (x == '=')
                {
                    apilar(x);
                    leer();
                    return respuesta;
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
        }

        public int ntresto1_oper_igual()
        {
            int respuesta = -1;
            try
            {
                if (x == '=')
                {
                    apilar(x);
                    leer();
                    return respuesta;
                }
                if (x == '<')
                {
                    apilar(x);
                    leer();
                    return respuesta;
                }
                // Reaching the end right after '>' accepts the lone operator.
                if (x == '$')
                    return respuesta;
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }

        public  int ntresto2_oper_igual()
        {
            int respuesta = -1;
            try
            {
                if (x == '=')
                {
                    apilar(x);
                    leer();
                    return respuesta;
                }
                if (x == '>')
                {
                    apilar(x);
                    leer();
                    return respuesta;
                }
                if (x == '$')
                    return respuesta;
                // 2 marks an unexpected character after '<', as 1 does after '>' and 0 does for
                // the first character; reconocer treats all three the same.
                return 2;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 2;
            }
        }

    }
}
