using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// O estado do motor é estático: um teste de cada vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Joga as cenas do exemplo com os mesmos comandos que ele lê da entrada, e lê o que ele imprime.</summary>
public abstract class Jogo : IDisposable
{
	static readonly TextWriter console = Console.Out;
	readonly StringWriter saida = new StringWriter();

	protected Jogo()
	{
		Cenas.Registrar();
		PlayerPrefs.DeleteAll();
		foreach (EBotao botao in Enum.GetValues<EBotao>())
		{
			ArcadeNORTERO.Soltar(1, botao);
			ArcadeNORTERO.Soltar(2, botao);
		}
		Input.SetAxis("Vertical", 0);
		Console.SetOut(saida);
	}

	public void Dispose() => Console.SetOut(console);

	protected static void Comandos(params string[] linhas)
	{
		foreach (string linha in linhas)
		{
			global::Comandos.Executar(linha);
		}
	}

	protected static T Em<T>(string caminho) => GameObject.Find(caminho).GetComponent<T>();

	protected static Vector3 Posicao(string caminho) => GameObject.Find(caminho).transform.position;

	protected static string Cena => SceneManager.GetActiveScene().name;

	protected string Saida => saida.ToString();

	protected int Vezes(string linha) => Regex.Matches(Saida, "^" + Regex.Escape(linha) + "\r?$", RegexOptions.Multiline).Count;
}
