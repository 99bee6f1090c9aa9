/*
 * Plays fase01 through the example's command lines. Each test loads the scene, holds and releases
 * arcade buttons, and advances frames of 0.02 s. Contacts are opened and closed with toca and
 * separa, because the engine detects none. The tests then check bodies, animator bools, script
 * fields, printed sounds and texts, and the active scene.
 */
using UnityEngine;
using Xunit;

/// <summary>A partida em fase01, montada pelo exemplo e jogada com os seus comandos.</summary>
public class Fase01Testes : Jogo
{
	/// <summary>
	/// ACTION_1 goes down in the first frame and is still held, no longer fresh, when the contact's
	/// Enter arrives in the second.
	/// </summary>
	static void Agarrar(string jaula) => Comandos("segura 1 ACTION_1", "passa 1", $"toca Player_01 {jaula}/Gaiola", "passa 1");

	/// <summary>
	/// Agarrar has already turned the contact into Stay, so separa schedules an Exit for the step
	/// after passosEmContato frames instead of dropping the contact with no Exit.
	/// </summary>
	static void Arremessar(string jaula, int passosEmContato = 1) => Comandos("solta 1 ACTION_1", $"passa {passosEmContato}", $"separa Player_01 {jaula}/Gaiola", "passa 1");

	[Fact]
	public void UrsoAndaViraEAgeComSomEAnimacao()
	{
		Comandos("cena fase01", "segura 1 RIGHT_DPAD", "passa 1");
		Rigidbody2D corpo = Em<Rigidbody2D>("Player_01");
		Jogador_01 urso = Em<Jogador_01>("Player_01");
		Assert.Equal(10, corpo.velocity.x, 3);
		Assert.Equal(1, corpo.transform.localScale.x);
		Assert.True(urso.lancarDireita);
		Comandos("solta 1 RIGHT_DPAD", "segura 1 LEFT_DPAD", "passa 1");
		Assert.Equal(-10, corpo.velocity.x, 3);
		Assert.Equal(-1, corpo.transform.localScale.x);
		Assert.False(urso.lancarDireita);
		Comandos("toca Player_01/sensor chao", "segura 1 ACTION_1", "passa 3");
		Assert.True(urso.actionPress);
		Assert.True(Em<Animator>("Player_01").GetBool("play_WalkAction"));
		// ApertouBotao is true in only one of the three held frames, and the sound is expected
		// once.
		Assert.Equal(1, Vezes("[som] Player_01: acao_urso"));
	}

	[Fact]
	public void GuaxinimAndaAgeEPulaComSom()
	{
		Comandos("cena fase01", "segura 2 RIGHT_DPAD", "passa 10");
		// Ten frames at 0.1 per frame take x from 3 to 4; five frames back leave it at 3.5.
		Assert.Equal(4, Posicao("Player_02").x, 3);
		Comandos("solta 2 RIGHT_DPAD", "segura 2 LEFT_DPAD", "passa 5");
		Assert.Equal(3.5f, Posicao("Player_02").x, 3);
		Assert.Equal(-1, GameObject.Find("Player_02").transform.localScale.x);
		Comandos("solta 2 LEFT_DPAD", "segura 2 ACTION_1", "toca Player_02/sensor chao", "segura 2 CENTRAL_DPAD", "passa 2");
		Assert.True(Em<Jogador_02>("Player_02").actionPress);
		Assert.Equal(6, Em<Rigidbody2D>("Player_02").velocity.y, 3);
		Assert.Equal(1, Vezes("[som] Player_02: acao_guaxinim"));
		Assert.Equal(1, Vezes("[som] Player_02: pulo_guaxinim"));
	}

	[Fact]
	public void PuloSoNoChao()
	{
		Comandos("cena fase01", "segura 1 CENTRAL_DPAD", "passa 3");
		Assert.Equal(0, Em<Rigidbody2D>("Player_01").velocity.y);
		Comandos("toca Player_01/sensor chao", "passa 2");
		Assert.Equal(6, Em<Rigidbody2D>("Player_01").velocity.y, 3);
		Assert.Equal(1, Vezes("[som] Player_01: pulo_urso"));
		Comandos("separa Player_01/sensor chao", "passa 2");
		float velocidade = Em<Rigidbody2D>("Player_01").velocity.y;
		Comandos("passa 3");
		// The engine has no gravity, so an unchanged velocity.y shows that the still-held
		// CENTRAL_DPAD causes no further jump once the sensor has left chao.
		Assert.Equal(velocidade, Em<Rigidbody2D>("Player_01").velocity.y);
		Assert.True(Em<Animator>("Player_01").GetBool("playJump"));
	}

	[Fact]
	public void GaiolasSaemNoIntervaloERodamNaCorrente()
	{
		Comandos("cena fase01", "passa 1");
		Assert.NotNull(GameObject.Find("Jaula_1"));
		Comandos("passa 50");
		Assert.Equal(-0.5f, Em<Rigidbody2D>("Jaula_1/Gaiola").velocity.x);
		// 8 - 50 × 0.02 × 0.5 = 7.5: the cage spawned at x 8 in frame 1 and moved at -0.5 for 50
		// frames.
		Assert.Equal(7.5f, Posicao("Jaula_1/Gaiola").x, 3);
		Assert.Equal(Posicao("Jaula_1/Gaiola").y + 1, Posicao("Jaula_1/Corrente").y, 3);
		Assert.Equal(Posicao("Jaula_1/Gaiola").x, Posicao("Jaula_1/Corrente").x, 3);
		Comandos("passa 44");
		// 95 frames is 1.9 s, too early for the second cage; by frame 205 it must exist.
		Assert.Null(GameObject.Find("Jaula_2"));
		Comandos("passa 110");
		Assert.NotNull(GameObject.Find("Jaula_2"));
	}

	[Fact]
	public void GarrasSoltamSoAGaiolaTocadaComAcao()
	{
		// 210 frames make sure both cages exist; the claws touching the chain do nothing until
		// ACTION_1 is pressed.
		Comandos("cena fase01", "passa 210", "toca Player_02/garras Jaula_2/Corrente", "passa 3");
		Assert.False(Em<GaiolaFixa>("Jaula_2/Gaiola").soltar);
		Comandos("segura 2 ACTION_1", "passa 2");
		Assert.True(Em<GaiolaFixa>("Jaula_2/Gaiola").soltar);
		Assert.False(Em<Rigidbody2D>("Jaula_2/Gaiola").isKinematic);
		Assert.False(Em<GaiolaFixa>("Jaula_1/Gaiola").soltar);
	}

	[Fact]
	public void UrsoAgarraLevaEArremessaComTaunt()
	{
		Comandos("cena fase01", "passa 1");
		Agarrar("Jaula_1");
		Comandos("segura 1 RIGHT_DPAD", "passa 5", "solta 1 RIGHT_DPAD");
		Assert.InRange(Posicao("Jaula_1/Gaiola").x - Posicao("Player_01").x, -0.5f, 0.5f);
		Arremessar("Jaula_1", 4);
		Assert.Equal("fase01", Cena);
		Assert.True(Em<GaiolaFixa>("Jaula_1/Gaiola").soltar);
		// The expected x speeds, 1.7 here and -2.7 when thrown left, are symmetric about -0.5, the
		// cages' drift speed.
		Assert.Equal(1.7f, Em<Rigidbody2D>("Jaula_1/Gaiola").velocity.x, 3);
		Assert.Equal(2.2f, Em<Rigidbody2D>("Jaula_1/Gaiola").velocity.y, 3);
		Assert.Equal(1, Vezes("[som] Gorilla: taunt_gorila"));
	}

	[Fact]
	public void ArremessoParaAEsquerda()
	{
		Comandos("cena fase01", "segura 1 LEFT_DPAD", "passa 1", "solta 1 LEFT_DPAD");
		Agarrar("Jaula_1");
		Arremessar("Jaula_1");
		Assert.Equal(-2.7f, Em<Rigidbody2D>("Jaula_1/Gaiola").velocity.x, 3);
	}

	[Fact]
	public void GaiolaSemAcaoEsmagaOUrso()
	{
		Comandos("cena fase01", "passa 1", "toca Player_01 Jaula_1/Gaiola", "passa 2");
		// Touching the bear without a held ACTION_1 crushes it, and the new scene loads at the end
		// of a frame.
		Assert.Equal("GaiolaKillUrso", Cena);
	}

	[Fact]
	public void ComDuasGaiolasSoltaAArremessada()
	{
		Comandos("cena fase01", "passa 210");
		Agarrar("Jaula_2");
		Arremessar("Jaula_2");
		Assert.True(Em<GaiolaFixa>("Jaula_2/Gaiola").soltar);
		Assert.False(Em<GaiolaFixa>("Jaula_1/Gaiola").soltar);
	}

	[Fact]
	public void GorilaSalvaAGaiolaPontuaEQuebraPorCercaDe08s()
	{
		Comandos("cena fase01", "passa 1", "toca Jaula_1/Gaiola Gorilla", "passa 1");
		Assert.Null(GameObject.Find("Jaula_1/Gaiola"));
		Assert.Equal(10, Em<Pontos>("Pontos").AnimaisSalvos);
		Assert.Equal(1, Vezes("[texto] Pontos: 10"));
		Assert.Equal(-0.7f, Em<velCorrente>("VelocidadeCorrente").velocidade, 3);
		// 35 and 45 more frames are 0.7 s and 0.9 s, so destruir must be on 0.7 s after the save
		// and off again by 0.9 s.
		Comandos("passa 35");
		Assert.True(Em<Animator>("Gorilla").GetBool("destruir"));
		Comandos("passa 10");
		Assert.False(Em<Animator>("Gorilla").GetBool("destruir"));
	}

	[Fact]
	public void TroncosBoiamAndamESaemEQuebramAGaiolaComoORio()
	{
		Comandos("cena fase01", "passa 51");
		Transform tronco = GameObject.Find("Tronco(Clone)").transform;
		// 10 - 2 × 0.02 × 50 = 8, and the height stays within -4 ± 0.2 while changing from frame
		// to frame.
		Assert.Equal(8, tronco.position.x, 3);
		float altura = tronco.position.y;
		Comandos("passa 9");
		Assert.InRange(altura, -4.2f, -3.8f);
		Assert.InRange(tronco.position.y, -4.2f, -3.8f);
		Assert.NotEqual(altura, tronco.position.y);
		Comandos("passa 460");
		// Losing 0.04 per frame from x 10, the first log is at -10.76 after 520 frames and -11.36
		// after 535. By then Find, which returns the oldest live match, yields a newer log.
		Assert.Same(tronco, GameObject.Find("Tronco(Clone)").transform);
		Comandos("passa 15");
		Assert.NotSame(tronco, GameObject.Find("Tronco(Clone)").transform);
		Comandos("toca Tronco(Clone) Jaula_1/Gaiola", "passa 2");
		Assert.Null(GameObject.Find("Jaula_1/Gaiola"));
		Comandos("passa 1");
		Assert.Equal("GaiolaQuebrou", Cena);
		Comandos("cena fase01", "passa 1", "toca rio Jaula_1/Gaiola", "passa 3");
		Assert.Equal("GaiolaQuebrou", Cena);
	}

	[Fact]
	public void ZonasDeQuedaAcabamAPartidaERetiramGaiolaFugida()
	{
		Comandos("cena fase01", "passa 1", "toca Player_02 sensorBaixo", "passa 2");
		Assert.Equal("guaCaiu", Cena);
		Comandos("cena fase01", "passa 1", "toca Player_01 sensorEsquerda", "passa 2");
		Assert.Equal("ursoCaiu", Cena);
		// After one save (10 points), an escaped cage is removed with its whole Jaula_2 and costs
		// one point.
		Comandos("cena fase01", "passa 1", "toca Jaula_1/Gaiola Gorilla", "passa 210", "toca Jaula_2/Gaiola sensorEsquerda", "passa 1");
		Assert.Null(GameObject.Find("Jaula_2"));
		Assert.Equal(9, Em<Pontos>("Pontos").AnimaisSalvos);
	}

	[Fact]
	public void PontosNaoFicamAbaixoDeZero()
	{
		// With no points, an escape still removes the cage, but the score stays at 0.
		Comandos("cena fase01", "passa 1", "toca Jaula_1/Gaiola sensorEsquerda", "passa 1");
		Assert.Null(GameObject.Find("Jaula_1"));
		Assert.Equal(0, Em<Pontos>("Pontos").AnimaisSalvos);
	}

	[Fact]
	public void SonsTocamUmaVezPorBandeiraEPorAcao()
	{
		Comandos("cena fase01", "passa 1");
		// The flag is static and set directly; one taunt must print, and the flag must then be
		// cleared.
		Audio_GamePlay.tauntGorila = true;
		Comandos("passa 2", "segura 1 ACTION_1", "segura 2 ACTION_1", "passa 3");
		Assert.Equal(1, Vezes("[som] AudioGamePlay: taunt_gorila"));
		Assert.False(Audio_GamePlay.tauntGorila);
		Assert.Equal(1, Vezes("[som] AudioGamePlay: acao_urso"));
		Assert.Equal(1, Vezes("[som] AudioGamePlay: acao_guaxinim"));
	}
}
