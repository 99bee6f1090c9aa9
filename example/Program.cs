// O início: faz o papel do host do Unity. Monta as build settings, abre a cena 0 e segue os comandos da
// entrada padrão, um por linha, até o fim dela.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

Cenas.Registrar();
Engine.Load(0);
string linha;
while ((linha = Console.ReadLine()) != null)
{
	Comandos.Executar(linha);
}

public static class Comandos
{
	/// <summary>Segue um comando; linhas em branco e as que começam com # são puladas, e uma linha que não se
	/// pode seguir diz por quê e é pulada.</summary>
	public static void Executar(string linha)
	{
		string[] p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (p.Length == 0 || p[0].StartsWith('#'))
		{
			return;
		}
		try
		{
			switch (p[0])
			{
				case "passa":
					for (int i = int.Parse(p[1], CultureInfo.InvariantCulture); i > 0; i--)
					{
						Engine.Frame();
					}
					break;
				case "segura":
					ArcadeNORTERO.Segurar(Jogador(p[1]), Botao(p[2]));
					break;
				case "solta":
					ArcadeNORTERO.Soltar(Jogador(p[1]), Botao(p[2]));
					break;
				case "eixo":
					Input.SetAxis(p[1], float.Parse(p[2], CultureInfo.InvariantCulture));
					break;
				case "toca":
					Engine.Touch(Colisor(p[1]), Colisor(p[2]));
					break;
				case "separa":
					if (!Engine.Separate(Objeto(p[1]), Objeto(p[2])))
					{
						Console.WriteLine($"{p[1]} e {p[2]} não se tocam");
					}
					break;
				case "cena":
					int indice = SceneManager.buildSettings.FindIndex(c => c.name == p[1]);
					Engine.Load(indice >= 0 ? indice : throw new ArgumentException($"cena desconhecida: {p[1]}"));
					break;
				case "mostra":
					Mostrar(Objeto(p[1]), p[1]);
					break;
				default:
					throw new ArgumentException($"comando desconhecido: {p[0]}");
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException || e is IndexOutOfRangeException)
		{
			Console.WriteLine($"'{linha}' pulada: {(e is IndexOutOfRangeException ? "faltam argumentos" : e.Message)}");
		}
	}

	static int Jogador(string texto)
	{
		int jogador = int.Parse(texto, CultureInfo.InvariantCulture);
		return jogador == 1 || jogador == 2 ? jogador : throw new ArgumentException("o jogador é 1 ou 2");
	}

	static EBotao Botao(string nome)
	{
		return Enum.GetNames<EBotao>().Contains(nome) ? Enum.Parse<EBotao>(nome) : throw new ArgumentException($"botão desconhecido: {nome}");
	}

	static GameObject Objeto(string caminho)
	{
		return GameObject.Find(caminho) ?? throw new ArgumentException($"objeto desconhecido: {caminho}");
	}

	static GameObject Colisor(string caminho)
	{
		GameObject objeto = Objeto(caminho);
		return objeto.GetComponent<Collider2D>() != null ? objeto : throw new ArgumentException($"{caminho} não tem colisor");
	}

	/// <summary>A posição, a escala, a velocidade, os bools do animador e os campos públicos dos scripts do
	/// objeto, e o mesmo de cada filho.</summary>
	static void Mostrar(GameObject objeto, string caminho)
	{
		string texto = $"{caminho}: posição {objeto.transform.position} escala {objeto.transform.localScale}";
		if (objeto.GetComponent<Rigidbody2D>() is Rigidbody2D corpo)
		{
			texto += $" velocidade {corpo.velocity}{(corpo.isKinematic ? " cinemático" : "")}";
		}
		if (objeto.GetComponent<Animator>() is Animator animador)
		{
			texto += " animador {" + string.Join(", ", animador.parameters.Select(b => $"{b.name}={animador.GetBool(b.name)}")) + "}";
		}
		Console.WriteLine(texto);
		foreach (MonoBehaviour script in objeto.GetComponents<MonoBehaviour>())
		{
			FieldInfo[] campos = script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
			Console.WriteLine($"  {script.GetType().Name} {{{string.Join(", ", campos.Select(c => $"{c.Name}={Valor(c.GetValue(script))}"))}}}");
		}
		foreach (Transform filho in objeto.transform)
		{
			Mostrar(filho.gameObject, caminho + "/" + filho.name);
		}
	}

	static string Valor(object valor)
	{
		return valor switch
		{
			null => "null",
			string texto => texto,
			UnityEngine.UI.Text texto => $"\"{texto.text}\"",
			UnityEngine.Object objeto => objeto.name,
			IEnumerable lista => "[" + string.Join(", ", lista.Cast<object>().Select(Valor)) + "]",
			_ => Convert.ToString(valor, CultureInfo.InvariantCulture),
		};
	}
}
