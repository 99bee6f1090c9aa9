// Stand-in for the arcade cabinet's controls (ArcadeNORTERO): a device, not rebuilt. The host's part
// holds and lets go of the buttons; the scripts read them.
using System.Collections.Generic;
using UnityEngine;

public enum EBotao { CENTRAL_DPAD, ACTION_1, LEFT_DPAD, RIGHT_DPAD }

public static class ArcadeNORTERO
{
	// Each held button, with the frame in which it counts as gone down.
	static readonly Dictionary<(int, EBotao), int> segurados = new Dictionary<(int, EBotao), int>();

	/// <summary>True while the player holds the button.</summary>
	public static bool BotaoApertado(int jogador, EBotao botao) => segurados.ContainsKey((jogador, botao));

	/// <summary>True only in the first frame after the button went down.</summary>
	public static bool ApertouBotao(int jogador, EBotao botao) => segurados.TryGetValue((jogador, botao), out int quadro) && quadro == Time.frameCount;

	/// <summary>The host's part: the player presses the button before the next frame.</summary>
	public static void Segurar(int jogador, EBotao botao) => segurados.TryAdd((jogador, botao), Time.frameCount + 1);

	public static void Soltar(int jogador, EBotao botao) => segurados.Remove((jogador, botao));
}
