// O papel das cenas do projeto Unity, que não são escritas aqui: monta em código os objetos de cada cena,
// com os nomes, tags, componentes, filhos, prefabs e valores do Inspector que os scripts esperam.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Cenas
{
	/// <summary>As build settings, na ordem dos índices que Application.LoadLevel usa.</summary>
	public static void Registrar()
	{
		// Filled only while empty, so calling again adds no duplicates; list position is the build
		// index, MenuInicial 0 through Ranking 7, and the four end-of-match scenes share one
		// builder.
		if (SceneManager.buildSettings.Count == 0)
		{
			SceneManager.buildSettings.AddRange(new (string, Action)[]
			{
				("MenuInicial", CenaMenu), ("comoJogar", CenaComoJogar), ("fase01", CenaFase01),
				("GaiolaKillUrso", CenaFimDeJogo), ("GaiolaQuebrou", CenaFimDeJogo), ("guaCaiu", CenaFimDeJogo),
				("ursoCaiu", CenaFimDeJogo), ("Ranking", CenaRanking),
			});
		}
	}

	/// <summary>
	/// The parent is set first because its setter keeps the world position; the later localPosition
	/// then makes (x, y) relative to pai, or world coordinates when pai is null.
	/// </summary>
	static GameObject Objeto(string nome, float x = 0, float y = 0, Transform pai = null)
	{
		GameObject objeto = new GameObject(nome);
		objeto.transform.parent = pai;
		objeto.transform.localPosition = new Vector3(x, y, 0);
		return objeto;
	}

	/// <summary>
	/// When the host reports a contact, scripts get OnTrigger...2D if either side is a trigger and
	/// OnCollision...2D otherwise; both objects need a Collider2D.
	/// </summary>
	static void Colisor(GameObject objeto, bool gatilho = false)
	{
		objeto.AddComponent<Collider2D>().isTrigger = gatilho;
	}

	static void CenaMenu()
	{
		MenuInicial menu = Objeto("MenuInicial").AddComponent<MenuInicial>();
		menu.bt01 = Objeto("bt01", 0, 1, menu.transform).transform;
		menu.bt02 = Objeto("bt02", 0, 0, menu.transform).transform;
		menu.bt03 = Objeto("bt03", 0, -1, menu.transform).transform;
	}

	static void CenaComoJogar()
	{
		Objeto("comoJogar").AddComponent<comoJogar>();
	}

	static void CenaFimDeJogo()
	{
		Objeto("Tela").AddComponent<mostrarESair>();
	}

	static void CenaRanking()
	{
		// Every public Text field gets a child named after the field, so a changed text prints
		// under that name.
		Ranking ranking = Objeto("Ranking").AddComponent<Ranking>();
		ranking.numPosicoes_p = ranking.numPosicoes_d = 5;
		ranking.rankingDatas = new List<string>();
		foreach (FieldInfo campo in typeof(Ranking).GetFields())
		{
			if (campo.FieldType == typeof(Text))
			{
				campo.SetValue(ranking, Objeto(campo.Name, 0, 0, ranking.transform).AddComponent<Text>());
			}
		}
	}

	/// <summary>
	/// The trigger sensor sits one unit under the body, at world y -3, level with chao.
	/// </summary>
	static GameObject Jogador<TSensor>(string nome, float x) where TSensor : Component, new()
	{
		GameObject jogador = Objeto(nome, x, -2);
		jogador.AddComponent<Rigidbody2D>();
		jogador.AddComponent<Animator>();
		jogador.AddComponent<AudioSource>();
		Colisor(jogador);
		GameObject sensor = Objeto("sensor", 0, -1, jogador.transform);
		sensor.AddComponent<TSensor>();
		Colisor(sensor, true);
		return jogador;
	}

	/// <summary>
	/// Neither the prefab root nor its children are live; in each copy, Instantiate remaps
	/// sensor.gaiola to that copy's own cage, one unit under its chain.
	/// </summary>
	static GameObject PrefabGaiola(string nome)
	{
		GameObject raiz = new GameObject(nome) { isPrefab = true };
		GameObject gaiola = Objeto("Gaiola", 0, 0, raiz.transform);
		gaiola.tag = "gaiola";
		gaiola.AddComponent<GaiolaFixa>();
		gaiola.AddComponent<GaiolaInteracaoPlayer>();
		gaiola.AddComponent<Rigidbody2D>().isKinematic = true;
		Colisor(gaiola);
		GameObject corrente = Objeto("Corrente", 0, 1, raiz.transform);
		corrente.AddComponent<movGaiola>();
		corrente.AddComponent<Rigidbody2D>().isKinematic = true;
		Colisor(corrente, true);
		sensorGaiola sensor = corrente.AddComponent<sensorGaiola>();
		sensor.gaiola = gaiola.transform;
		sensor.margemY = 1;
		return raiz;
	}

	static void CenaFase01()
	{
		// The tests expect vMov 500 to give the bear velocity.x 10 after one frame (500 × 0.02)
		// and vMov 5 to move the raccoon 0.1 per frame.
		GameObject urso = Jogador<sensorChao_p1>("Player_01", -3);
		Jogador_01 jogador01 = urso.AddComponent<Jogador_01>();
		jogador01.vPulo = 30;
		jogador01.vMov = 500;
		Som_Urso somUrso = urso.AddComponent<Som_Urso>();
		somUrso.som_Pulo = new AudioClip("pulo_urso");
		somUrso.som_Acao = new AudioClip("acao_urso");

		GameObject guaxinim = Jogador<sensorChao_p2>("Player_02", 3);
		Jogador_02 jogador02 = guaxinim.AddComponent<Jogador_02>();
		jogador02.vPulo = 30;
		jogador02.vMov = 5;
		Som_Guaxinim somGuaxinim = guaxinim.AddComponent<Som_Guaxinim>();
		somGuaxinim.som_Pulo = new AudioClip("pulo_guaxinim");
		somGuaxinim.som_Acao = new AudioClip("acao_guaxinim");
		// The claws trigger has no script, so a contact reaches only the other object's scripts,
		// such as the cage chain's.
		Colisor(Objeto("garras", 0.5f, 0, guaxinim.transform), true);

		GameObject chao = Objeto("chao", 0, -3);
		chao.tag = "chao";
		Colisor(chao);

		GameObject gorila = Objeto("Gorilla", -8, 0);
		gorila.AddComponent<safeArea>();
		gorila.AddComponent<Som_Gorilla>().som_Acao = new AudioClip("taunt_gorila");
		gorila.AddComponent<Animator>();
		gorila.AddComponent<AudioSource>();
		Colisor(gorila, true);

		GameObject pontos = Objeto("Pontos", 0, 5);
		// Because the Text is on Pontos itself, score changes print as "[texto] Pontos: ...".
		pontos.AddComponent<Pontos>().txtPontos = pontos.AddComponent<Text>();
		Objeto("VelocidadeCorrente").AddComponent<velCorrente>();
		Objeto("GerenciadorGameOver").AddComponent<gameOver>();
		Objeto("PersistenciaRanking").AddComponent<persistenciaRanking>();

		GameObject audio = Objeto("AudioGamePlay");
		audio.AddComponent<AudioSource>();
		Audio_GamePlay sons = audio.AddComponent<Audio_GamePlay>();
		sons.som_tauntGorila = new AudioClip("taunt_gorila");
		sons.som_correnteQuebrada = new AudioClip("corrente_quebrada");
		sons.som_pulo_Urso = new AudioClip("pulo_urso");
		sons.som_pulo_Guaxinim = new AudioClip("pulo_guaxinim");
		sons.som_guaxinimAction = new AudioClip("acao_guaxinim");
		sons.som_ursoAction = new AudioClip("acao_urso");
		sons.som_ursoGaiola = new AudioClip("urso_gaiola");

		// The tests expect the second cage to be absent at frame 95 and present at frame 205, that
		// is 1.9 s and 4.1 s.
		geraGaiola gerador = Objeto("geraGaiola", 8, 3).AddComponent<geraGaiola>();
		gerador.intervalo = 3;
		gerador.variacaoMin = -1;
		gerador.variacaoMax = 1;
		gerador.Gaiola01 = PrefabGaiola("Gaiola01");
		gerador.Gaiola02 = PrefabGaiola("Gaiola02");
		gerador.Gaiola03 = PrefabGaiola("Gaiola03");

		// A log copied at x 10 with velMovX -2 is at 8 after 50 frames (10 - 2 × 0.02 × 50), its
		// height within variacaoY 0.2 of y -4.
		GameObject tronco = new GameObject("Tronco") { isPrefab = true };
		TroncosRio troncoRio = tronco.AddComponent<TroncosRio>();
		troncoRio.variacaoY = 0.2f;
		troncoRio.velMovX = -2;
		tronco.AddComponent<Rigidbody2D>().isKinematic = true;
		Colisor(tronco);
		geraTroncos geradorTroncos = Objeto("geraTroncos", 10, -4).AddComponent<geraTroncos>();
		geradorTroncos.intervalo = 2;
		geradorTroncos.variacaoMin = 0.5f;
		geradorTroncos.variacaoMax = 1.5f;
		geradorTroncos.tronco01 = tronco;

		// The river's collider is solid, so its scripts get OnCollision messages.
		GameObject rio = Objeto("rio", 0, -5);
		rio.AddComponent<escapou>();
		Colisor(rio);
		// The tests expect a player touching either zone to end the match, and a cage touching
		// sensorEsquerda to be removed at the cost of a point.
		foreach (GameObject sensor in new[] { Objeto("sensorEsquerda", -11, 0), Objeto("sensorBaixo", 0, -8) })
		{
			sensor.AddComponent<sensores>();
			Colisor(sensor, true);
		}
	}
}
