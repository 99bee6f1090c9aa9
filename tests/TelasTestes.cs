/*
 * Tests the screens around a match by feeding the same text commands the game reads and then
 * checking the active scene, the Ranking component and PlayerPrefs. The base constructor clears
 * PlayerPrefs and releases every button, so each test starts with an empty ranking. The ranking
 * tests first seed stored places and the static match result, and only then open the Ranking
 * scene.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>O início do exemplo e as telas em volta da partida: fim de jogo, ranking, como jogar e menu.</summary>
public class TelasTestes : Jogo
{
	static Ranking Ranking => Em<Ranking>("Ranking");

	/// <summary>
	/// Writes each place's score to rank_i and its date to rank_si, with i being the index. These
	/// are the keys the Ranking scene reads back, as the later checks of rank_0 and rank_s3 show.
	/// </summary>
	static void GuardarRanking(params (int pontos, string data)[] lugares)
	{
		for (int i = 0; i < lugares.Length; i++)
		{
			PlayerPrefs.SetInt("rank_" + i, lugares[i].pontos);
			PlayerPrefs.SetString("rank_s" + i, lugares[i].data);
		}
	}

	/// <summary>
	/// Sets the match result in the static fields before loading Ranking, then advances one step
	/// before any assertion.
	/// </summary>
	static void AbrirRanking(int pontos, string data)
	{
		persistenciaRanking.sPontos = pontos;
		persistenciaRanking.sDatas = data;
		Comandos("cena Ranking", "passa 1");
	}

	[Fact]
	public void CadaCenaAbrePeloNomeEComandoErradoEPulado()
	{
		foreach ((string nome, _) in SceneManager.buildSettings)
		{
			Comandos($"cena {nome}", "passa 1");
			Assert.Equal(nome, Cena);
		}
		Assert.DoesNotContain("Exception", Saida);
		// The comment and the empty line are not counted; the other seven lines each print one "'
		// pulada: " message, and the test expects exactly seven.
		Comandos("# nada", "", "voa", "passa x", "segura 3 ACTION_1", "segura 1 PULO", "toca Nada chao", "cena Lua", "mostra");
		Assert.Equal(7, Regex.Matches(Saida, "' pulada: ").Count);
	}

	[Theory]
	[InlineData("ursoCaiu")]
	[InlineData("guaCaiu")]
	[InlineData("GaiolaKillUrso")]
	[InlineData("GaiolaQuebrou")]
	public void CadaBandeiraDeFimDeJogoAbreASuaCena(string bandeira)
	{
		Comandos("cena fase01", "passa 1");
		// Sets the field by its name through reflection, so each inline name must be both a
		// gameOver field and a scene name.
		typeof(gameOver).GetField(bandeira).SetValue(Em<gameOver>("GerenciadorGameOver"), true);
		Comandos("passa 1");
		Assert.Equal(bandeira, Cena);
	}

	[Fact]
	public void FimDeJogoVaiAoRankingDepoisDe2s()
	{
		// The switch to Ranking must happen after step 95 and by step 105.
		Comandos("cena guaCaiu", "passa 95");
		Assert.Equal("guaCaiu", Cena);
		Comandos("passa 10");
		Assert.Equal("Ranking", Cena);
	}

	[Fact]
	public void PontosEDataDaPartidaEntramNoRanking()
	{
		// Touching both cages and the player's lower sensor ends the match with 20 points; the
		// last 105 steps cover the wait before Ranking opens.
		Comandos("cena fase01", "passa 1", "toca Jaula_1/Gaiola Gorilla", "passa 210", "toca Jaula_2/Gaiola Gorilla", "passa 1",
			"toca Player_01 sensorBaixo", "passa 2", "passa 105");
		Assert.Equal("Ranking", Cena);
		Assert.Equal("20", Ranking.primeiroLugar_pontuacao.text);
		Assert.Matches(@"^\d{1,2}:\d{1,2}:\d{1,2} - \d{1,2}/\d{1,2}/\d{4}$", Ranking.primeiroLugar_data.text);
		Assert.Equal(20, PlayerPrefs.GetInt("rank_0"));
	}

	[Fact]
	public void PontuacaoEntraNoMeioComASuaDataEOsCincoFicam()
	{
		GuardarRanking((9, "a"), (7, "b"), (5, "c"), (3, "d"), (1, "e"));
		// 6 beats 5, so it takes third place, and 5 and 3 shift down while 1 drops off. The dates
		// move with their scores.
		AbrirRanking(6, "x");
		Assert.Equal(new[] { 9, 7, 6, 5, 3 }, Ranking.rankingPontos);
		Assert.Equal(new[] { "a", "b", "x", "c", "d" }, Ranking.rankingDatas);
		Assert.Equal("6", Ranking.terceiroLugar_pontuacao.text);
		Assert.Equal("x", Ranking.terceiroLugar_data.text);
		Assert.Equal("c", PlayerPrefs.GetString("rank_s3"));
		Assert.Equal(-1, PlayerPrefs.GetInt("rank_5", -1));
	}

	[Fact]
	public void PontuacaoQueNaoSuperaNenhumaFicaDeFora()
	{
		GuardarRanking((9, "a"), (7, "b"), (5, "c"), (3, "d"), (1, "e"));
		// A score of 1 only ties the lowest entry and does not beat it, so nothing changes.
		AbrirRanking(1, "x");
		Assert.Equal(new[] { 9, 7, 5, 3, 1 }, Ranking.rankingPontos);
		Assert.Equal("e", PlayerPrefs.GetString("rank_s4"));
	}

	[Fact]
	public void SemPontosMostraORankingGuardadoOuAMensagemDeVazio()
	{
		AbrirRanking(0, "x");
		Assert.Equal("Sem nada ainda!", Em<UnityEngine.UI.Text>("Ranking/vazio").text);
		Assert.Equal("", Ranking.primeiroLugar_pontuacao.text);
		GuardarRanking((9, "a"));
		AbrirRanking(0, "x");
		Assert.Equal("9", Ranking.primeiroLugar_pontuacao.text);
		Assert.Equal("a", Ranking.primeiroLugar_data.text);
	}

	[Fact]
	public void OsDoisJogadoresComAcaoLimpamORanking()
	{
		GuardarRanking((9, "a"));
		AbrirRanking(0, "");
		// Player 1 alone keeps the ranking; only both players holding ACTION_1 delete it. A later
		// score of 4 then fills first place, with zeros behind it.
		Comandos("segura 1 ACTION_1", "passa 1");
		Assert.Equal(9, PlayerPrefs.GetInt("rank_0"));
		Comandos("segura 2 ACTION_1", "passa 1", "solta 1 ACTION_1", "solta 2 ACTION_1");
		Assert.Equal(-1, PlayerPrefs.GetInt("rank_0", -1));
		AbrirRanking(4, "y");
		Assert.Equal(new[] { 4, 0, 0, 0, 0 }, Ranking.rankingPontos);
	}

	[Fact]
	public void ComoJogarAbreAFaseComOCentralDoJogador1()
	{
		// Player 2's central button does not leave the screen; only player 1's does.
		Comandos("cena comoJogar", "segura 2 CENTRAL_DPAD", "passa 2");
		Assert.Equal("comoJogar", Cena);
		Comandos("segura 1 CENTRAL_DPAD", "passa 1");
		Assert.Equal("fase01", Cena);
	}

	[Fact]
	public void MenuMoveOBotaoComOEixoVertical()
	{
		Comandos("cena MenuInicial", "eixo Vertical 1", "passa 3");
		Assert.Equal(3, Em<MenuInicial>("MenuInicial").nBotao);
		// nBotao moves by one each step: it reaches 3 after three steps up, and 3 − 5 = −2 after
		// five steps down.
		Comandos("eixo Vertical -1", "passa 5");
		Assert.Equal(-2, Em<MenuInicial>("MenuInicial").nBotao);
	}
}
