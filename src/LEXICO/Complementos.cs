/*
 * Builds CodeDOM declarations for helper types that another part of the program adds to generated
 * source: a numeric value struct, a string wrapper class, a modal text-input dialog class in two
 * layouts, and a class with one empty method. Each static builder creates a fresh
 * CodeTypeDeclaration on every call and returns it without registering it anywhere, so the caller
 * decides which types go into a namespace. Most members are raw C# snippets rather than structured
 * CodeDOM objects, so the generator does not check them. A mistake inside a snippet string shows
 * up only when the generated source is compiled.
 */
using System;    
using System.CodeDom;

namespace LEXICO
{
    /// <summary>
    /// Holds only static builders and no state, so the builders can be called in any order and any
    /// number of times.
    /// </summary>
    class Complementos
    {
        /// <summary>
        /// Assembles the Cantidad type by adding members one by one to the same declaration; the
        /// generated operators, conversions and set method all read or write the single double
        /// field.
        /// </summary>
        public static CodeTypeDeclaration claseCantidad()
        { 
            CodeTypeDeclaration cantidad = new CodeTypeDeclaration("Cantidad");
            cantidad.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            // Being a struct, Cantidad is copied on assignment, and a default Cantidad holds 0.0
            // without any constructor running.
            cantidad.IsStruct = true;                        

            // The only stored state of the generated type; every operator reaches it through the
            // get property rather than directly.
            CodeMemberField valor_d = new CodeMemberField(new CodeTypeReference(typeof(double)), "value");
            valor_d.Attributes = MemberAttributes.Private;
            cantidad.Members.Add(valor_d);
            
            CodeConstructor constructor = new CodeConstructor();
            constructor.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            constructor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(double), "value"));
            // Adding an expression to a statement collection wraps it in an expression statement,
            // and the C# generator appends the semicolon. The this. prefix is needed because the
            // parameter named value hides the field.
            constructor.Statements.Add(new CodeSnippetExpression("this.value = value"));            
            cantidad.Members.Add(constructor);

            CodeConstructor constructor_float = new CodeConstructor();
            constructor_float.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            // The float and int overloads widen their argument to double on assignment, so new
            // Cantidad(7) stores 7.0.
            constructor_float.Parameters.Add(new CodeParameterDeclarationExpression(typeof(float), "value"));
            constructor_float.Statements.Add(new CodeSnippetExpression("this.value = value"));
            cantidad.Members.Add(constructor_float);

            CodeConstructor constructor_int = new CodeConstructor();
            constructor_int.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            constructor_int.Parameters.Add(new CodeParameterDeclarationExpression(typeof(int), "value"));
            constructor_int.Statements.Add(new CodeSnippetExpression("this.value = value"));
            cantidad.Members.Add(constructor_int);
            
            // A snippet member is written out verbatim, so unlike the structured constructors
            // above it must carry its own braces and semicolon.
            CodeSnippetTypeMember constructor_byte = new CodeSnippetTypeMember("public Cantidad(byte value){this.value = value;}");            
            cantidad.Members.Add(constructor_byte);

            CodeMemberProperty get = new CodeMemberProperty();
            get.Name = "get";
            // Final keeps the C# generator from emitting the property as virtual, which a struct
            // member cannot be; the same flag is used on the other generated members.
            get.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            get.HasGet = true;
            get.HasSet = true;
            // In the getter, value has no implicit parameter to refer to, so it resolves to the
            // field. In the setter below, value is the incoming argument, so this.value = value
            // stores it.
            get.GetStatements.Add(new CodeSnippetExpression("return value"));            
            get.SetStatements.Add(new CodeSnippetExpression("this.value = value"));
            get.Type = new CodeTypeReference("System.Double");
            cantidad.Members.Add(get);

            // Equals is split across two snippets that rely on being emitted in the same order
            // relative to each other. A boxed int 2 returns false because of the exact type check,
            // while two Cantidad holding 2.0 return true through the == operator defined below.
            CodeSnippetTypeMember igualar =new CodeSnippetTypeMember("\tpublic override bool Equals(object obj){");
            CodeSnippetTypeMember igualar2 = new CodeSnippetTypeMember("\t\tif (obj == null || obj.GetType() != typeof(Cantidad))\t\t\treturn false;\n\t\tCantidad aux = (Cantidad)obj;\n\t\treturn (aux == this);\n\n\t}");
            cantidad.Members.Add(igualar);
            cantidad.Members.Add(igualar2);

            // The generated ^ means power: Math.Pow returns a double, and the implicit
            // double-to-Cantidad conversion turns it back into Cantidad, so 2 ^ 3 yields 8.0. C#
            // keeps ^ left-associative and below the comparison operators in precedence, so 2 ^ 3
            // ^ 2 is 64 and emitted expressions need parentheses around power terms.
            CodeSnippetTypeMember potencia = new CodeSnippetTypeMember("\tstatic public Cantidad operator ^(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember potencia2 = new CodeSnippetTypeMember("\treturn Math.Pow(una.get, otra.get);\n\t}");
            cantidad.Members.Add(potencia);
            cantidad.Members.Add(potencia2);

            // The ordering operators compare the raw doubles, so if either side is NaN, <, <=, >
            // and >= all return false.
            CodeSnippetTypeMember abajo_igual = new CodeSnippetTypeMember("\tstatic public bool operator <=(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember abajo_igual2 = new CodeSnippetTypeMember("\treturn una.get <= otra.get;\n\t}");
            cantidad.Members.Add(abajo_igual);
            cantidad.Members.Add(abajo_igual2);

            CodeSnippetTypeMember arriba_igual = new CodeSnippetTypeMember("\tstatic public bool operator >=(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember arriba_igual2 = new CodeSnippetTypeMember("\treturn una.get >= otra.get;\n\t}");
            cantidad.Members.Add(arriba_igual);
            cantidad.Members.Add(arriba_igual2);

            CodeSnippetTypeMember arriba = new CodeSnippetTypeMember("\tstatic public bool operator >(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember arriba2 = new CodeSnippetTypeMember("\treturn una.get > otra.get;\n\t}");
            cantidad.Members.Add(arriba);
            cantidad.Members.Add(arriba2);

            CodeSnippetTypeMember abajo = new CodeSnippetTypeMember("\tstatic public bool operator <(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember abajo2 = new CodeSnippetTypeMember("\treturn una.get < otra.get;\n\t}");
            cantidad.Members.Add(abajo);
            cantidad.Members.Add(abajo2);

            CodeSnippetTypeMember diferente = new CodeSnippetTypeMember("\tstatic public bool operator !=(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember diferente2 = new CodeSnippetTypeMember("\treturn una.get != otra.get;\n\t}");
            cantidad.Members.Add(diferente);
            cantidad.Members.Add(diferente2);

            // Equality is plain double equality; it is what Equals ends up calling, and != is its
            // exact negation, so NaN != NaN is true.
            CodeSnippetTypeMember igual = new CodeSnippetTypeMember("\tstatic public bool operator ==(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember igual2 = new CodeSnippetTypeMember("\treturn una.get == otra.get;\n\t}");
            cantidad.Members.Add(igual);
            cantidad.Members.Add(igual2);

            CodeSnippetTypeMember suma = new CodeSnippetTypeMember("\tstatic public Cantidad operator +(Cantidad una, Cantidad otra){");
            // The double sum becomes a Cantidad only through the implicit conversion from double
            // added further down. Removing that conversion would make this and the other
            // arithmetic snippets fail to compile.
            CodeSnippetTypeMember suma2 = new CodeSnippetTypeMember("\tCantidad nuevo = una.get + otra.get;\n\treturn nuevo;\n\t}");
            cantidad.Members.Add(suma);
            cantidad.Members.Add(suma2);

            CodeSnippetTypeMember resta = new CodeSnippetTypeMember("\tstatic public Cantidad operator -(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember resta2 = new CodeSnippetTypeMember("\tCantidad nuevo = una.get - otra.get;\n\treturn nuevo;\n\t}");
            cantidad.Members.Add(resta);
            cantidad.Members.Add(resta2);

            CodeSnippetTypeMember division = new CodeSnippetTypeMember("\tstatic public Cantidad operator /(Cantidad una, Cantidad otra){");
            // Division happens in double arithmetic, so 1 / 0 gives positive infinity rather than
            // throwing; likewise 7 % 3 gives 1.0.
            CodeSnippetTypeMember division2 = new CodeSnippetTypeMember("\tCantidad nuevo = una.get / otra.get;\n\treturn nuevo;\n\t}");
            cantidad.Members.Add(division);
            cantidad.Members.Add(division2);

            CodeSnippetTypeMember multiplicacion = new CodeSnippetTypeMember("\tstatic public Cantidad operator *(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember multiplicacion2 = new CodeSnippetTypeMember("\tCantidad nuevo = una.get * otra.get;\n\treturn nuevo;\n\t}");
            cantidad.Members.Add(multiplicacion);
            cantidad.Members.Add(multiplicacion2);

            CodeSnippetTypeMember modulo = new CodeSnippetTypeMember("\tstatic public Cantidad operator %(Cantidad una, Cantidad otra){");
            CodeSnippetTypeMember modulo2 = new CodeSnippetTypeMember("\tCantidad nuevo = una.get % otra.get;\n\treturn nuevo;\n\t}");
            cantidad.Members.Add(modulo);
            cantidad.Members.Add(modulo2);

            // These conversions out of Cantidad are implicit, so assigning a Cantidad to a byte,
            // int or float variable compiles without a cast even though precision is lost.
            CodeSnippetTypeMember conversion_b = new CodeSnippetTypeMember("static public implicit operator byte(Cantidad cant){ return (byte)cant.value;}");
            cantidad.Members.Add(conversion_b);

            // Four snippets form one operator; the cast truncates toward zero, so 3.9 becomes 3
            // and -3.9 becomes -3.
            CodeSnippetTypeMember conversion_i = new CodeSnippetTypeMember("\tstatic public implicit operator int(Cantidad cant)");
            CodeSnippetTypeMember conversion_i2 = new CodeSnippetTypeMember("\t{");
            CodeSnippetTypeMember conversion_i3 = new CodeSnippetTypeMember("\t\treturn (int)cant.value;");
            CodeSnippetTypeMember conversion_i4 = new CodeSnippetTypeMember("\t}");
            cantidad.Members.Add(conversion_i);
            cantidad.Members.Add(conversion_i2);
            cantidad.Members.Add(conversion_i3);
            cantidad.Members.Add(conversion_i4);

            CodeSnippetTypeMember conversion_f = new CodeSnippetTypeMember("\tstatic public implicit operator float(Cantidad cant)");
            CodeSnippetTypeMember conversion_f2 = new CodeSnippetTypeMember("\t{");
            CodeSnippetTypeMember conversion_f3 = new CodeSnippetTypeMember("\t\treturn (float)cant.value;");
            CodeSnippetTypeMember conversion_f4 = new CodeSnippetTypeMember("\t}");
            cantidad.Members.Add(conversion_f);
            cantidad.Members.Add(conversion_f2);
            cantidad.Members.Add(conversion_f3);
            cantidad.Members.Add(conversion_f4);

            CodeSnippetTypeMember conversion_d = new CodeSnippetTypeMember("\tstatic public implicit operator double(Cantidad cant)");
            CodeSnippetTypeMember conversion_d2 = new CodeSnippetTypeMember("\t{");
            CodeSnippetTypeMember conversion_d3 = new CodeSnippetTypeMember("\t\treturn (double)cant.value;");
            CodeSnippetTypeMember conversion_d4 = new CodeSnippetTypeMember("\t}");
            cantidad.Members.Add(conversion_d);
            cantidad.Members.Add(conversion_d2);
            cantidad.Members.Add(conversion_d3);
            cantidad.Members.Add(conversion_d4);

            // The implicit conversions into Cantidad let literals and arithmetic results be
            // assigned directly, so Cantidad c = 5 calls the int constructor and stores 5.0.
            CodeSnippetTypeMember operator_b = new CodeSnippetTypeMember("static public implicit operator Cantidad(byte valor){return new Cantidad(valor);}");
            cantidad.Members.Add(operator_b);

            CodeSnippetTypeMember operator_i = new CodeSnippetTypeMember("\tstatic public implicit operator Cantidad(int valor)");
            CodeSnippetTypeMember operator_i2 = new CodeSnippetTypeMember("\t{");
            CodeSnippetTypeMember operator_i3 = new CodeSnippetTypeMember("\t\treturn new Cantidad(valor);");
            CodeSnippetTypeMember operator_i4 = new CodeSnippetTypeMember("\t}");
            cantidad.Members.Add(operator_i);
            cantidad.Members.Add(operator_i2);
            cantidad.Members.Add(operator_i3);
            cantidad.Members.Add(operator_i4);
            
            CodeSnippetTypeMember operator_f = new CodeSnippetTypeMember("\tstatic public implicit operator Cantidad(float valor)");
            CodeSnippetTypeMember operator_f2 = new CodeSnippetTypeMember("\t{");
            CodeSnippetTypeMember operator_f3 = new CodeSnippetTypeMember("\t\treturn new Cantidad(valor);");
            CodeSnippetTypeMember operator_f4 = new CodeSnippetTypeMember("\t}");
            cantidad.Members.Add(operator_f);
            cantidad.Members.Add(operator_f2);
            cantidad.Members.Add(operator_f3);
            cantidad.Members.Add(operator_f4);

            CodeSnippetTypeMember operator_d = new CodeSnippetTypeMember("\tstatic public implicit operator Cantidad(double valor)");
            CodeSnippetTypeMember operator_d2 = new CodeSnippetTypeMember("\t{");
            CodeSnippetTypeMember operator_d3 = new CodeSnippetTypeMember("\t\treturn new Cantidad(valor);");
            CodeSnippetTypeMember operator_d4 = new CodeSnippetTypeMember("\t}");
            cantidad.Members.Add(operator_d);
            cantidad.Members.Add(operator_d2);
            cantidad.Members.Add(operator_d3);
            cantidad.Members.Add(operator_d4);
            // The generated set method accepts any object and tries a series of interpretations,
            // keeping the first one that succeeds.
            CodeMemberMethod set = new CodeMemberMethod();
            set.Name = "set";
            set.Attributes = MemberAttributes.Public | MemberAttributes.Final;

            set.Parameters.Add(new CodeParameterDeclarationExpression(new CodeTypeReference(typeof(object)), "valor"));

            // The method is added before its body is filled in; the collection holds the same
            // object, so statements appended afterward still appear in the output.
            cantidad.Members.Add(set);

            CodeTryCatchFinallyStatement tryEstableval = new CodeTryCatchFinallyStatement();
            // Casting from object to Cantidad succeeds only for a boxed Cantidad. A boxed int 7
            // throws InvalidCastException here because unboxing does not apply user-defined
            // conversions, and control moves on to the parsing attempts.
            tryEstableval.TryStatements.Add(new CodeSnippetExpression("Cantidad aux = (Cantidad)valor"));
            tryEstableval.TryStatements.Add(new CodeSnippetExpression("value = aux.get"));            
            tryEstableval.TryStatements.Add(new CodeSnippetExpression("return"));
            // One catch clause object is shared by four try statements, so any change to it alters
            // every emitted catch block. Its only statement touches ex, which means the exception
            // is swallowed and execution falls through to the next attempt.
            CodeCatchClause captura = new CodeCatchClause("ex", new CodeTypeReference(typeof(Exception)));
            captura.Statements.Add(new CodeSnippetStatement("ex.GetHashCode();"));
            tryEstableval.CatchClauses.Add(captura);
            set.Statements.Add(tryEstableval);

            CodeTryCatchFinallyStatement tryEstablevald = new CodeTryCatchFinallyStatement();
            // The value is parsed from its text form. The string "3.5" gives 3.5 under a culture
            // that uses a period as the decimal separator, and the boxed int 7 reaches this point
            // as "7" and gives 7.0.
            tryEstablevald.TryStatements.Add(new CodeSnippetExpression("value = Double.Parse(valor.ToString())"));            
            tryEstablevald.TryStatements.Add(new CodeSnippetExpression("return"));
            tryEstablevald.CatchClauses.Add(captura);
            set.Statements.Add(tryEstablevald);

            CodeTryCatchFinallyStatement tryEstablevalf = new CodeTryCatchFinallyStatement();
            tryEstablevalf.TryStatements.Add(new CodeSnippetExpression("value = (Double)float.Parse(valor.ToString())"));            
            tryEstablevalf.TryStatements.Add(new CodeSnippetExpression("return"));
            tryEstablevalf.CatchClauses.Add(captura);
            set.Statements.Add(tryEstablevalf);

            CodeTryCatchFinallyStatement tryEstablevalb = new CodeTryCatchFinallyStatement();
            tryEstablevalb.TryStatements.Add(new CodeSnippetExpression("value = (Double)byte.Parse(valor.ToString())"));            
            tryEstablevalb.TryStatements.Add(new CodeSnippetExpression("return"));
            tryEstablevalb.CatchClauses.Add(captura);
            set.Statements.Add(tryEstablevalb);

            // This last attempt has no try around it, so input that every earlier step rejected,
            // such as "abc", lets int.Parse throw FormatException out of set.
            set.Statements.Add(new CodeSnippetExpression("value = (Double)int.Parse(valor.ToString())"));            
                        
            CodeMemberMethod demeCaracteres = new CodeMemberMethod();
            demeCaracteres.Name = "demeCaracteres";
            demeCaracteres.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            demeCaracteres.ReturnType = new CodeTypeReference(typeof(string));
            // Returns the same text as the ToString override below, formatted by double.ToString
            // under the current culture.
            demeCaracteres.Statements.Add(new CodeSnippetExpression("return value.ToString()"));            
            cantidad.Members.Add(demeCaracteres);

            CodeSnippetTypeMember a_cadena = new CodeSnippetTypeMember("\t\tpublic override String ToString(){return value.ToString();}");            
            cantidad.Members.Add(a_cadena);

            CodeSnippetTypeMember hashcode = new CodeSnippetTypeMember("public override int GetHashCode(){ return base.GetHashCode();}");
            cantidad.Members.Add(hashcode);

            return cantidad;
        }

        /// <summary>
        /// Builds Entre, a class whose static Dialogo_entre shows a modal window with a label, a
        /// text box and a button, and then returns the entered text. The unqualified Form, Label,
        /// TextBox and Button names require the receiving namespace to import System.Windows.Forms.
        /// </summary>
        public static CodeTypeDeclaration claseEntre()
        {
            CodeTypeDeclaration entre = new CodeTypeDeclaration();
            entre.Name = "Entre";
            entre.IsClass = true;
            entre.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            // The controls and the result are static fields shared by every call. Each call
            // replaces ventana with a new form, so only one dialog can be in use at a time.
            CodeSnippetTypeMember variables = new CodeSnippetTypeMember("private static Form ventana; \nprivate static Label var;\nprivate static TextBox texto;\nprivate static Button boton;\nprivate static string valor = \"\"; \n\n");
            entre.Members.Add(variables);
            // valor is reset before each dialog, so closing the window without accepting returns
            // an empty string. ShowDialog blocks until the window closes, and the form is disposed
            // before its text is returned.
            CodeSnippetTypeMember funcion = new CodeSnippetTypeMember("public static string Dialogo_entre(string titulo)\n{\nvalor = \"\";\ncrear_ventana(titulo);\nventana.ShowDialog();\nventana.Dispose();\nreturn valor;\n}");
            entre.Members.Add(funcion);
            // The client area is pinned at 305 by 140, with equal minimum and maximum sizes and a
            // fixed dialog border. The 80-wide button at x 112 spans 112 to 192, centering it on
            // 152 of the 305-wide area; the label sits at y 10 and the text box at y 35.
            CodeSnippetTypeMember ventana = new CodeSnippetTypeMember(
                "\n\nprivate static void crear_ventana(string nombre)\n{   \nventana = new Form();\nventana.Text = \"Entre: \" + nombre;\nventana.ClientSize = new System.Drawing.Size(305, 140);\nventana.MinimumSize = new System.Drawing.Size(305, 140);\nventana.MaximumSize = new System.Drawing.Size(305, 140);\nventana.MaximizeBox = false;\nventana.MinimizeBox = false;\nventana.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\nventana.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\nvar = new Label();\nvar.Text = nombre + \":\";\nvar.SetBounds(10, 10, 280, 25);\nventana.Controls.Add(var);\ntexto = new TextBox();\ntexto.KeyDown += keyup;\ntexto.SetBounds(10, 35, 280, 25);\nventana.Controls.Add(texto);\nboton = new Button();\nboton.Text = \"Aceptar\";\nboton.SetBounds(112, 70, 80, 25); \nboton.Click += clic;\nboton.Focus();\nventana.Controls.Add(boton);\n}");
            entre.Members.Add(ventana);
            // The handler is attached to KeyDown. When the key value is 13 it does exactly what
            // the button click does: it copies the text into valor and closes the form.
            CodeSnippetTypeMember tecla = new CodeSnippetTypeMember("\nprivate static void keyup(object sender, KeyEventArgs e)\n{\nif (e.KeyValue == 13)\n{\nventana.DialogResult = DialogResult.OK;\nvalor = texto.Text;\nventana.Close();\n}\n}");
            entre.Members.Add(tecla);
            // Sets DialogResult before Close and copies the text before the form is disposed in
            // Dialogo_entre, which is the only point at which the entered text can still be read.
            CodeSnippetTypeMember p_clic = new CodeSnippetTypeMember("\nprivate static void clic(object sender, EventArgs e)\n{\nventana.DialogResult = DialogResult.OK;\nvalor = texto.Text;\nventana.Close();\n}");
            entre.Members.Add(p_clic);
            return entre;
        }

        /// <summary>
        /// Produces a type with the same name and the same public Dialogo_entre as claseEntre, so a
        /// namespace can receive only one of the two. Only the window layout differs.
        /// </summary>
        public static CodeTypeDeclaration claseEntreMovil()
        {
            CodeTypeDeclaration entre = new CodeTypeDeclaration();
            entre.Name = "Entre";
            entre.IsClass = true;
            entre.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            CodeSnippetTypeMember variables = new CodeSnippetTypeMember("private static Form ventana; \nprivate static Label var;\nprivate static TextBox texto;\nprivate static Button boton;\nprivate static string valor = \"\"; \n\n");
            entre.Members.Add(variables);
            CodeSnippetTypeMember funcion = new CodeSnippetTypeMember("public static string Dialogo_entre(string titulo)\n{\nvalor = \"\";\ncrear_ventana(titulo);\nventana.ShowDialog();\nventana.Dispose();\nreturn valor;\n}");
            entre.Members.Add(funcion);
            // The window has a 240 by 100 client area, no start position and no size limits. The
            // controls are stacked at y 14, 37 and 64 along x 3. Unqualified Size and Point
            // require System.Drawing to be imported as well.
            CodeSnippetTypeMember ventana = new CodeSnippetTypeMember(
                "\n\nprivate static void crear_ventana(string nombre)\n{   \nventana = new Form();\nventana.Text = \"Entre: \" + nombre;\nventana.ClientSize = new System.Drawing.Size(240, 100);\nventana.MaximizeBox = false;\nventana.MinimizeBox = false;\nventana.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;\nvar = new Label();\nvar.Text = nombre + \":\";\nvar.Size = new Size(234, 20);\nvar.Location = new Point(3, 14);\nventana.Controls.Add(var);\ntexto = new TextBox();\ntexto.KeyDown += keyup;\ntexto.Size = new Size(234, 21);\ntexto.Location = new Point(3, 37);\nventana.Controls.Add(texto);\nboton = new Button();\nboton.Text = \"Aceptar\";\nboton.Size = new Size(72, 20);\nboton.Location = new Point(3, 64);\nboton.Click += clic;\nboton.Focus();\nventana.Controls.Add(boton);\n}");
            entre.Members.Add(ventana);
            CodeSnippetTypeMember tecla = new CodeSnippetTypeMember("\nprivate static void keyup(object sender, KeyEventArgs e)\n{\nif (e.KeyValue == 13)\n{\nventana.DialogResult = DialogResult.OK;\nvalor = texto.Text;\nventana.Close();\n}\n}");
            entre.Members.Add(tecla);
            CodeSnippetTypeMember p_clic = new CodeSnippetTypeMember("\nprivate static void clic(object sender, EventArgs e)\n{\nventana.DialogResult = DialogResult.OK;\nvalor = texto.Text;\nventana.Close();\n}");
            entre.Members.Add(p_clic);
            return entre;
        }

        /// <summary>
        /// Builds Caracter, a class wrapping one string, with operators and conversions that let it
        /// be mixed with plain strings in generated code.
        /// </summary>
        public static CodeTypeDeclaration claseCaracter()
        {
            CodeTypeDeclaration caracter = new CodeTypeDeclaration();
            caracter.Name = "Caracter";
            caracter.IsClass = true;
            caracter.Attributes = MemberAttributes.Public | MemberAttributes.Final;           
            CodeSnippetTypeMember valor = new CodeSnippetTypeMember("\n\tprivate string valor;");
            caracter.Members.Add(valor);

            CodeSnippetTypeMember suma_c = new CodeSnippetTypeMember("\tstatic public Caracter operator +(Caracter una, Caracter otra){");
            // get() returns strings, so + concatenates them and the result becomes a Caracter
            // through the implicit conversion from string; "ab" + "cd" gives "abcd".
            CodeSnippetTypeMember suma_c2 = new CodeSnippetTypeMember("\tCaracter nuevo = una.get() + otra.get();\n\treturn nuevo;\n\t}");
            caracter.Members.Add(suma_c);
            caracter.Members.Add(suma_c2);

            CodeSnippetTypeMember constructor = new CodeSnippetTypeMember("\n\tpublic Caracter(string valor) {this.valor = valor;}");
            caracter.Members.Add(constructor);

            CodeSnippetTypeMember get = new CodeSnippetTypeMember("\n\tpublic string get(){ return valor;\t}");
            caracter.Members.Add(get);

            // Double.Parse throws FormatException for text such as "abc" and ArgumentNullException
            // when valor is null.
            CodeSnippetTypeMember demeCantidad = new CodeSnippetTypeMember("\n\tpublic Double demeCantidad() { return Double.Parse(valor); }");
            caracter.Members.Add(demeCantidad);

            // The two-way implicit conversions let a string literal be assigned to a Caracter and
            // a Caracter be passed where a string is expected, including to Comparar and
            // Concatenar below.
            CodeSnippetTypeMember string_conversion = new CodeSnippetTypeMember("\n\tstatic public implicit operator string(Caracter val) { return val.get(); }");
            caracter.Members.Add(string_conversion);

            CodeSnippetTypeMember caracter_conversion = new CodeSnippetTypeMember("\n\tstatic public implicit operator Caracter(string val) { return new Caracter(val); }");
            caracter.Members.Add(caracter_conversion);

            CodeSnippetTypeMember comparar = new CodeSnippetTypeMember("\n\tpublic static int Comparar(string stra, string strb)\t{return String.Compare(stra, strb);}");
            caracter.Members.Add(comparar);

            CodeSnippetTypeMember concatenar = new CodeSnippetTypeMember("\n\tpublic static string Concatenar(string stra, string strb){return String.Concat(stra, strb);}");
            caracter.Members.Add(concatenar);

            CodeSnippetTypeMember a_cadena = new CodeSnippetTypeMember("\t\tpublic override String ToString(){return valor;}");
            caracter.Members.Add(a_cadena);

            // Stores any object as its ToString text, so set(5) stores "5"; a null argument throws
            // NullReferenceException.
            CodeSnippetTypeMember set = new CodeSnippetTypeMember("\t\tpublic void set(object val){\n\t\t\tthis.valor = val.ToString();\n\t\t}");
            caracter.Members.Add(set);

            // The ordering operators use String.Compare, which compares under the current culture,
            // so "a" < "b" is true. Because get() is called on both operands, a null Caracter
            // operand throws.
            CodeSnippetTypeMember abajo = new CodeSnippetTypeMember("static public bool operator <(Caracter una, Caracter otra){return string.Compare(una.get(), otra.get()) < 0;}");
            caracter.Members.Add(abajo);

            CodeSnippetTypeMember arriba = new CodeSnippetTypeMember("static public bool operator >(Caracter una, Caracter otra) { return string.Compare(una.get(), otra.get()) > 0; }");
            caracter.Members.Add(arriba);

            CodeSnippetTypeMember abajo_igual = new CodeSnippetTypeMember("static public bool operator <=(Caracter una, Caracter otra) { return string.Compare(una.get(), otra.get()) <= 0; }");
            caracter.Members.Add(abajo_igual);

            CodeSnippetTypeMember arriba_igual = new CodeSnippetTypeMember("static public bool operator >=(Caracter una, Caracter otra) { return string.Compare(una.get(), otra.get()) >= 0; }");
            caracter.Members.Add(arriba_igual);
            
            // Equality compares the wrapped strings with string ==, which is ordinal and
            // case-sensitive. Equals relies on this operator after its exact type check.
            CodeSnippetTypeMember igual = new CodeSnippetTypeMember("static public bool operator ==(Caracter una, Caracter otra) { return una.get() == otra.get(); }");
            caracter.Members.Add(igual);

            CodeSnippetTypeMember diferente = new CodeSnippetTypeMember("static public bool operator !=(Caracter una, Caracter otra) { return una.get() != otra.get(); }");
            caracter.Members.Add(diferente);

            CodeSnippetTypeMember equals = new CodeSnippetTypeMember("public override bool Equals(object obj){if (obj == null || obj.GetType() != typeof(Caracter))return false;Caracter aux = (Caracter)obj; return (aux == this);}");
            caracter.Members.Add(equals);

            // A null valor hashes to 0, and equal strings give equal hashes, which matches the ==
            // operator.
            CodeSnippetTypeMember hashcode = new CodeSnippetTypeMember("public override int GetHashCode(){ return valor == null ? 0 : valor.GetHashCode();}");
            caracter.Members.Add(hashcode);

            // Reads valor.Length directly, so a Caracter built from null throws
            // NullReferenceException here.
            CodeSnippetTypeMember length = new CodeSnippetTypeMember("public int Length { get { return this.valor.Length; } }");
            caracter.Members.Add(length);
            
            return caracter;
        }
        /// <summary>
        /// Builds the public class Xibalbá with an explicit public parameterless constructor and
        /// one public method, Uku_Pacha, which takes a string named instrucciones.
        /// </summary>
        public static CodeTypeDeclaration claseXibalbá()
        {
            CodeTypeDeclaration Xibalbá = new CodeTypeDeclaration();
            Xibalbá.Name = "Xibalbá";
            Xibalbá.IsClass = true;
            Xibalbá.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            CodeConstructor constructor = new CodeConstructor();
            constructor.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            Xibalbá.Members.Add(constructor);

            // No statements or return type are set, so Uku_Pacha is emitted returning void with an
            // empty body.
            CodeMemberMethod uku_pacha = new CodeMemberMethod();
            uku_pacha.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            uku_pacha.Name = "Uku_Pacha";
            uku_pacha.Parameters.Add(new CodeParameterDeclarationExpression(typeof(string), "instrucciones"));
            Xibalbá.Members.Add(uku_pacha);
            return Xibalbá;
        }
    }   
}
