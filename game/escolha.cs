/*
 * Runs a motorcycle select-and-buy screen. One bike prefab at a time sits on a platform, and each
 * mouse click is raycast into the scene and routed by the hit object's tag to browse, buy, ride or
 * load a level. The index posicao (1 to 6) is the shared state: the per-frame button refresh and
 * every click handler read it. Browsing destroys the current bike instance and spawns its
 * neighbour, so one live instance sits in the matching motoN_i field. Money and ownership live in
 * PlayerPrefs, and level loads go through carregarFase to sceneLoader.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

[Serializable]
public class escolha : MonoBehaviour
{
	/// <summary>
	/// Sets the starting position to the first bike; a value serialized on the component in the
	/// scene replaces this default when Unity deserializes it.
	/// </summary>
	public escolha() => posicao = 1;

	public virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows "$ 0".
		cash.text = "$ " + PlayerPrefs.GetInt("cash").ToString();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Bike 1 is spawned here because posicao starts at 1; moto1_i must exist before a "go"
		// click at position 1 can ride it.
		moto1_i = ((GameObject)(Instantiate(moto1, posInst.transform.position, posInst.transform.rotation)));
		// Needs an object named plataforma in the scene, since GameObject.Find returns null
		// otherwise and the .transform access throws.
		moto1_i.transform.parent = GameObject.Find("plataforma").transform;
	}

	/// <summary>
	/// Re-reads cash and ownership from PlayerPrefs every frame, so a purchase made during a click
	/// shows up on the next frame.
	/// </summary>
	public virtual void Update()
	{
		cash.text = "$ " + PlayerPrefs.GetInt("cash").ToString();
		// Bike 1 has no ownership key and is always rideable, so both buttons are tagged "go" and
		// riscado stays hidden.
		if (posicao == 1)
		{
			letB.transform.renderer.enabled = true;
			buyB.transform.renderer.enabled = false;
			riscado.transform.renderer.enabled = false;
			letB.tag = "go";
			buyB.tag = "go";
		}

		if (posicao == 2)
		{
			letB.transform.renderer.enabled = false;
			buyB.transform.renderer.enabled = true;
			riscado.transform.renderer.enabled = false;
			letB.tag = "buy";
			buyB.tag = "buy";
			// An ownership value of exactly 1 turns the buy state into the ride state and also
			// shows riscado; any other value keeps "buy".
			if (PlayerPrefs.GetInt("moto2buy") == 1)
			{
				letB.transform.renderer.enabled = true;
				buyB.transform.renderer.enabled = false;
				riscado.transform.renderer.enabled = true;
				letB.tag = "go";
				buyB.tag = "go";
			}
		}

		if (posicao == 3)
		{
			letB.transform.renderer.enabled = false;
			buyB.transform.renderer.enabled = true;
			riscado.transform.renderer.enabled = false;
			letB.tag = "buy";
			buyB.tag = "buy";
			if (PlayerPrefs.GetInt("moto3buy") == 1)
			{
				letB.transform.renderer.enabled = true;
				buyB.transform.renderer.enabled = false;
				riscado.transform.renderer.enabled = true;
				letB.tag = "go";
				buyB.tag = "go";
			}
		}

		if (posicao == 4)
		{
			letB.transform.renderer.enabled = false;
			buyB.transform.renderer.enabled = true;
			riscado.transform.renderer.enabled = false;
			letB.tag = "buy";
			buyB.tag = "buy";
			if (PlayerPrefs.GetInt("moto4buy") == 1)
			{
				letB.transform.renderer.enabled = true;
				buyB.transform.renderer.enabled = false;
				riscado.transform.renderer.enabled = true;
				letB.tag = "go";
				buyB.tag = "go";
			}
		}

		if (posicao == 5)
		{
			letB.transform.renderer.enabled = false;
			buyB.transform.renderer.enabled = true;
			riscado.transform.renderer.enabled = false;
			letB.tag = "buy";
			buyB.tag = "buy";
			if (PlayerPrefs.GetInt("moto5buy") == 1)
			{
				letB.transform.renderer.enabled = true;
				buyB.transform.renderer.enabled = false;
				riscado.transform.renderer.enabled = true;
				letB.tag = "go";
				buyB.tag = "go";
			}
		}

		if (posicao == 6)
		{
			letB.transform.renderer.enabled = false;
			buyB.transform.renderer.enabled = true;
			riscado.transform.renderer.enabled = false;
			letB.tag = "buy";
			buyB.tag = "buy";
			if (PlayerPrefs.GetInt("moto6buy") == 1)
			{
				letB.transform.renderer.enabled = true;
				buyB.transform.renderer.enabled = false;
				riscado.transform.renderer.enabled = true;
				letB.tag = "go";
				buyB.tag = "go";
			}
		}

		// Click handling runs only on the frame the left button goes down, after the button tags
		// for this frame are already set.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// If the ray from the main camera hits no collider, the click does nothing.
			if (Physics.Raycast(ray, out hit))
			{
				// letB and buyB always carry the same tag, so a hit on either button triggers the
				// same branch.
				if (hit.transform.tag == "go")
				{
					if (posicao == 1)
					{
						// Stores the chosen bike index under "moto" before pilotar1 destroys the
						// on-screen instance.
						PlayerPrefs.SetInt("moto", 1);
						pilotar1(moto1_i);
					}

					if (posicao == 2)
					{
						PlayerPrefs.SetInt("moto", 2);
						pilotar1(moto2_i);
					}

					if (posicao == 3)
					{
						PlayerPrefs.SetInt("moto", 3);
						pilotar1(moto3_i);
					}

					if (posicao == 4)
					{
						PlayerPrefs.SetInt("moto", 4);
						pilotar1(moto4_i);
					}

					if (posicao == 5)
					{
						PlayerPrefs.SetInt("moto", 5);
						pilotar1(moto5_i);
					}

					if (posicao == 6)
					{
						PlayerPrefs.SetInt("moto", 6);
						pilotar1(moto6_i);
					}
				}

				if (hit.transform.tag == "buy")
				{
					// The else binds to the inner if, so the error sound plays only when this
					// position matches and cash is too low. The test is strictly greater: with
					// exactly 2000 the purchase fails. With 2500 it succeeds and stores 500.
					if (posicao == 2) if (PlayerPrefs.GetInt("cash") > 2000)
					{
						// cash2 is only a scratch field for the subtraction; the stored balance is
						// the PlayerPrefs "cash" value.
						cash2 = PlayerPrefs.GetInt("cash");
						cash2 -= 2000;
						PlayerPrefs.SetInt("cash", cash2);
						audio.PlayOneShot(dinheiro);
						// Sets the ownership flag. On the next frame Update retags both buttons
						// "go", so this same click cannot also ride the bike.
						PlayerPrefs.SetInt("moto2buy", 1);
					}
					else audio.PlayOneShot(error);
					if (posicao == 3) if (PlayerPrefs.GetInt("cash") > 3000)
					{
						cash2 = PlayerPrefs.GetInt("cash");
						cash2 -= 3000;
						PlayerPrefs.SetInt("cash", cash2);
						audio.PlayOneShot(dinheiro);
						PlayerPrefs.SetInt("moto3buy", 1);
					}
					else audio.PlayOneShot(error);
					// Prices rise from 2000 to 3000, 5000, 8000 and 12000 for bikes 2 to 6.
					if (posicao == 4) if (PlayerPrefs.GetInt("cash") > 5000)
					{
						cash2 = PlayerPrefs.GetInt("cash");
						cash2 -= 5000;
						PlayerPrefs.SetInt("cash", cash2);
						audio.PlayOneShot(dinheiro);
						PlayerPrefs.SetInt("moto4buy", 1);
					}
					else audio.PlayOneShot(error);
					if (posicao == 5) if (PlayerPrefs.GetInt("cash") > 8000)
					{
						cash2 = PlayerPrefs.GetInt("cash");
						cash2 -= 8000;
						PlayerPrefs.SetInt("cash", cash2);
						audio.PlayOneShot(dinheiro);
						PlayerPrefs.SetInt("moto5buy", 1);
					}
					else audio.PlayOneShot(error);
					if (posicao == 6) if (PlayerPrefs.GetInt("cash") > 12000)
					{
						cash2 = PlayerPrefs.GetInt("cash");
						cash2 -= 12000;
						PlayerPrefs.SetInt("cash", cash2);
						audio.PlayOneShot(dinheiro);
						PlayerPrefs.SetInt("moto6buy", 1);
					}
					else audio.PlayOneShot(error);
				}

				// The "next" branches run from position 5 down to 1 so that one click moves one
				// step. In ascending order, position 1 would become 2 and the posicao == 2 block
				// would then fire too, skipping to 3.
				if (hit.transform.tag == "next" && posicao == 5)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto5_i);
					// Bike 6 is spawned at posInstHarley, not at posInst like the other bikes.
					moto6_i = ((GameObject)(Instantiate(moto6, posInstHarley.transform.position, posInstHarley.transform.rotation)));
					moto6_i.transform.parent = GameObject.Find("plataforma").transform;
					posicao++;
					// The next button is hidden at the last position; the back branch from 6 shows
					// it again.
					nextB.transform.renderer.enabled = false;
					speed6.transform.renderer.enabled = true;
					speed5.transform.renderer.enabled = false;
					speed4.transform.renderer.enabled = false;
					preco5.transform.renderer.enabled = false;
					preco6.transform.renderer.enabled = true;
				}

				if (hit.transform.tag == "next" && posicao == 4)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto4_i);
					moto5_i = ((GameObject)(Instantiate(moto5, posInst.transform.position, posInst.transform.rotation)));
					moto5_i.transform.parent = GameObject.Find("plataforma").transform;
					posicao++;
					speed5.transform.renderer.enabled = true;
					preco4.transform.renderer.enabled = false;
					preco5.transform.renderer.enabled = true;
				}

				if (hit.transform.tag == "next" && posicao == 3)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto3_i);
					moto4_i = ((GameObject)(Instantiate(moto4, posInst.transform.position, posInst.transform.rotation)));
					moto4_i.transform.parent = GameObject.Find("plataforma").transform;
					posicao++;
					speed4.transform.renderer.enabled = true;
					preco3.transform.renderer.enabled = false;
					preco4.transform.renderer.enabled = true;
				}

				if (hit.transform.tag == "next" && posicao == 2)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto2_i);
					moto3_i = ((GameObject)(Instantiate(moto3, posInst.transform.position, posInst.transform.rotation)));
					moto3_i.transform.parent = GameObject.Find("plataforma").transform;
					posicao++;
					speed3.transform.renderer.enabled = true;
					preco2.transform.renderer.enabled = false;
					preco3.transform.renderer.enabled = true;
				}

				if (hit.transform.tag == "next" && posicao == 1)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto1_i);
					moto2_i = ((GameObject)(Instantiate(moto2, posInst.transform.position, posInst.transform.rotation)));
					moto2_i.transform.parent = GameObject.Find("plataforma").transform;
					// The back button becomes visible once the player leaves position 1; the back
					// branch from 2 hides it again.
					backB.transform.renderer.enabled = true;
					posicao++;
					speed2.transform.renderer.enabled = true;
					preco1.transform.renderer.enabled = false;
					preco2.transform.renderer.enabled = true;
				}

				// The "back" branches run in ascending order for the same reason: after 3 becomes
				// 2, the later checks for 4, 5 and 6 cannot match in the same click.
				if (hit.transform.tag == "back" && posicao == 2)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto2_i);
					moto1_i = ((GameObject)(Instantiate(moto1, posInst.transform.position, posInst.transform.rotation)));
					moto1_i.transform.parent = GameObject.Find("plataforma").transform;
					posicao--;
					backB.transform.renderer.enabled = false;
					speed1.transform.renderer.enabled = true;
					speed2.transform.renderer.enabled = false;
					preco1.transform.renderer.enabled = true;
					preco2.transform.renderer.enabled = false;
				}

				if (hit.transform.tag == "back" && posicao == 3)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto3_i);
					moto2_i = ((GameObject)(Instantiate(moto2, posInst.transform.position, posInst.transform.rotation)));
					moto2_i.transform.parent = GameObject.Find("plataforma").transform;
					speed2.transform.renderer.enabled = true;
					speed3.transform.renderer.enabled = false;
					preco2.transform.renderer.enabled = true;
					preco3.transform.renderer.enabled = false;
					posicao--;
				}

				if (hit.transform.tag == "back" && posicao == 4)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto4_i);
					moto3_i = ((GameObject)(Instantiate(moto3, posInst.transform.position, posInst.transform.rotation)));
					moto3_i.transform.parent = GameObject.Find("plataforma").transform;
					speed3.transform.renderer.enabled = true;
					speed4.transform.renderer.enabled = false;
					preco3.transform.renderer.enabled = true;
					preco4.transform.renderer.enabled = false;
					posicao--;
				}

				if (hit.transform.tag == "back" && posicao == 5)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto5_i);
					moto4_i = ((GameObject)(Instantiate(moto4, posInst.transform.position, posInst.transform.rotation)));
					moto4_i.transform.parent = GameObject.Find("plataforma").transform;
					speed4.transform.renderer.enabled = true;
					speed5.transform.renderer.enabled = false;
					preco4.transform.renderer.enabled = true;
					preco5.transform.renderer.enabled = false;
					posicao--;
				}

				if (hit.transform.tag == "back" && posicao == 6)
				{
					audio.PlayOneShot(selectlado);
					UnityEngine.Object.Destroy(moto6_i);
					moto5_i = ((GameObject)(Instantiate(moto5, posInst.transform.position, posInst.transform.rotation)));
					moto5_i.transform.parent = GameObject.Find("plataforma").transform;
					nextB.transform.renderer.enabled = true;
					posicao--;
					speed5.transform.renderer.enabled = true;
					speed6.transform.renderer.enabled = false;
					preco5.transform.renderer.enabled = true;
					preco6.transform.renderer.enabled = false;
				}

				// Each view tag stores the view name and "faseJogada", shows the loading object
				// and always loads the level 3 scene for that view.
				if (hit.transform.tag == "longe")
				{
					PlayerPrefs.SetString("view", "longe");
					audio.PlayOneShot(selectlado);
					loading.SetActive(true);
					PlayerPrefs.SetString("faseJogada", "fase3_longe");
					carregarFase("fase3_longe");
					
				}

				if (hit.transform.tag == "perto")
				{
					PlayerPrefs.SetString("view", "perto");
					audio.PlayOneShot(selectlado);
					loading.SetActive(true);
					PlayerPrefs.SetString("faseJogada", "fase3_perto");
					carregarFase("fase3_perto");
					
				}

				if (hit.transform.tag == "fps")
				{
					PlayerPrefs.SetString("view", "fps");
					audio.PlayOneShot(selectlado);
					loading.SetActive(true);
					PlayerPrefs.SetString("faseJogada", "fase3_fps" );
					carregarFase("fase3_fps");
					
				}

				// Opens an external store page through the platform's URL handler; nothing else
				// changes on this screen.
				if (hit.transform.tag == "carparking")
				Application.OpenURL("market://details?id=com.example.motogame.simulator");
				// Each level tag stores the level number, shows loadingCanvas and moves this
				// object. The scene is then picked from escolhaView. If escolhaView matches none
				// of "longe", "perto" or "fps", the canvas shows but no scene is requested.
				if (hit.transform.tag == "fase1")
				{
					PlayerPrefs.SetInt("fase", 1);
					audio.PlayOneShot(selectlado);
					loadingCanvas.SetActive(true);
					// Vector3 is a struct, so the position is copied, edited and assigned back.
					// Here x is set to 25 and then y to -95.
					Vector3 posicaoAtual = transform.position;
					posicaoAtual.x = 25;
					transform.position = posicaoAtual;
					posicaoAtual = transform.position;
					posicaoAtual.y = -95;
					transform.position = posicaoAtual;
					if (escolhaView == "longe") carregarFase("fase1_longe");
					if (escolhaView == "perto" ) carregarFase("fase1_pertoo");
					if (escolhaView == "fps") carregarFase("fase1_fps");
				}

				if (hit.transform.tag == "fase2")
				{
					PlayerPrefs.SetInt("fase", 2);
					audio.PlayOneShot(selectlado);
					loadingCanvas.SetActive(true);
					Vector3 posicaoAtual = transform.position;
					posicaoAtual.x = 25;
					transform.position = posicaoAtual;
					posicaoAtual = transform.position;
					posicaoAtual.y = -95;
					transform.position = posicaoAtual;
					if (escolhaView == "longe") carregarFase("fase2_longe");
					if (escolhaView == "perto" ) carregarFase("fase2_perto");
					if (escolhaView == "fps") carregarFase("fase2_fps");
				}

				if (hit.transform.tag == "fase3")
				{
					PlayerPrefs.SetInt("fase", 3);
					audio.PlayOneShot(selectlado);
					loadingCanvas.SetActive(true);
					Vector3 posicaoAtual = transform.position;
					posicaoAtual.x = 25;
					transform.position = posicaoAtual;
					posicaoAtual = transform.position;
					posicaoAtual.y = -95;
					transform.position = posicaoAtual;
					if (escolhaView == "longe") carregarFase("fase3_longe");
					if (escolhaView == "perto" ) carregarFase("fase3_perto");
					if (escolhaView == "fps") carregarFase("fase3_fps");
				}
			}
		}
	}

	/// <summary>
	/// Only waits 0.2 seconds. Like the other IEnumerator members, it does nothing unless started
	/// with StartCoroutine.
	/// </summary>
	public virtual IEnumerator chamarCross()
	{
		yield return new WaitForSeconds(0.2f);
	}

	/// <summary>
	/// Once started as a coroutine, it opens the store link on its first step and then waits one
	/// second.
	/// </summary>
	public virtual IEnumerator selecionaProp()
	{
		Application.OpenURL("market://details?id=com.example.carracing");
		yield return new WaitForSeconds(1);
	}

	/// <summary>
	/// Plays the bike's animation and the engine sound, then destroys the instance. Unity defers
	/// the actual destruction to the end of the frame. It then starts all three view animations and
	/// moves this object to x 25, y -23, short of the -95 used for level loads.
	/// </summary>
	public virtual void pilotar1(GameObject moto)
	{
		moto.animation.Play();
		audio.PlayOneShot(brum);
		UnityEngine.Object.Destroy(moto);
		visaoLonge.animation.Play();
		visaoPerto.animation.Play();
		visaoFPS.animation.Play();
		Vector3 posicaoAtual = transform.position;
		posicaoAtual.x = 25;
		transform.position = posicaoAtual;
		posicaoAtual = transform.position;
		posicaoAtual.y = -23;
		transform.position = posicaoAtual;
	}

	/// <summary>
	/// Plays the loading animation, waits 0.6 seconds, then picks a scene from escolhaFase. Values
	/// of 50 or less load fase1, 51 to 100 load fase3 and 101 to 150 load fase2; for example 75
	/// loads fase3_longe. Above 150 nothing loads. "fase" is stored as 1 whatever scene is chosen.
	/// </summary>
	public virtual IEnumerator faseLonge()
	{
		loading.animation.Play();
		yield return new WaitForSeconds(0.6f);
		if (escolhaFase <= 50)
		{
			PlayerPrefs.SetInt("fase", 1);
			carregarFase("fase1_longe");
		}

		if (escolhaFase >= 51 && escolhaFase <= 100)
		{
			PlayerPrefs.SetInt("fase", 1);
			carregarFase("fase3_longe");
		}

		if (escolhaFase >= 101 && escolhaFase <= 150)
		{
			PlayerPrefs.SetInt("fase", 1);
			carregarFase("fase2_longe");
		}
	}

	/// <summary>
	/// Uses the same escolhaFase bands as faseLonge but loads the perto scenes and always stores 2
	/// under "fase".
	/// </summary>
	public virtual IEnumerator fasePerto()
	{
		loading.animation.Play();
		yield return new WaitForSeconds(0.6f);
		if (escolhaFase <= 50)
		{
			PlayerPrefs.SetInt("fase", 2);
			carregarFase("fase1_pertoo");
		}

		if (escolhaFase >= 51 && escolhaFase <= 100)
		{
			PlayerPrefs.SetInt("fase", 2);
			carregarFase("fase3_perto");
		}

		if (escolhaFase >= 101 && escolhaFase <= 150)
		{
			PlayerPrefs.SetInt("fase", 2);
			carregarFase("fase2_perto");
		}
	}

	/// <summary>
	/// Uses the same bands again for the fps scenes and always stores 3 under "fase".
	/// </summary>
	public virtual IEnumerator faseFP()
	{
		loading.animation.Play();
		yield return new WaitForSeconds(0.6f);
		if (escolhaFase <= 50)
		{
			PlayerPrefs.SetInt("fase", 3);
			carregarFase("fase1_fps");
		}

		if (escolhaFase >= 51 && escolhaFase <= 100)
		{
			PlayerPrefs.SetInt("fase", 3);
			carregarFase("fase3_fps");
		}

		if (escolhaFase >= 101 && escolhaFase <= 150)
		{
			PlayerPrefs.SetInt("fase", 3);
			carregarFase("fase2_fps");
		}
	}

	/// <summary>
	/// Calls any method named CarregarFase on sceneLoader's components with the scene name.
	/// DontRequireReceiver means no error if none exists, but a null sceneLoader throws.
	/// </summary>
	public virtual void carregarFase(string nome)
	{
		sceneLoader.SendMessage("CarregarFase", nome, SendMessageOptions.DontRequireReceiver);
	}

	public GameObject sceneLoader;

	/// <summary>
	/// Chosen level band used only by the three fase coroutines: up to 50, 51 to 100 and 101 to
	/// 150.
	/// </summary>
	public int escolhaFase;

	/// <summary>
	/// Compared against "longe", "perto" and "fps" when a level tag is clicked; any other value
	/// loads nothing.
	/// </summary>
	public string escolhaView;

	/// <summary>
	/// Index of the bike on display. The next and back guards keep it between 1 and 6.
	/// </summary>
	public int posicao;

	public GameObject nextB;

	public GameObject backB;

	public AudioClip selectlado;

	/// <summary>
	/// Spawn point for bikes 1 to 5.
	/// </summary>
	public GameObject posInst;

	/// <summary>
	/// Spawn point used only for bike 6.
	/// </summary>
	public GameObject posInstHarley;

	public GameObject letB;

	public GameObject buyB;

	public GameObject riscado;

	public GameObject moto1;

	public GameObject moto2;

	public GameObject moto3;

	public GameObject moto4;

	public GameObject moto5;

	public GameObject moto6;

	/// <summary>
	/// Live instances: only the field for the current posicao holds a live object. The others hold
	/// destroyed or unassigned references until browsing spawns them again.
	/// </summary>
	public GameObject moto1_i;

	public GameObject moto2_i;

	public GameObject moto3_i;

	public GameObject moto4_i;

	public GameObject moto5_i;

	public GameObject moto6_i;

	public GameObject speed1;

	public GameObject speed2;

	public GameObject speed3;

	public GameObject speed4;

	public GameObject speed5;

	public GameObject speed6;

	public GameObject preco1;

	public GameObject preco2;

	public GameObject preco3;

	public GameObject preco4;

	public GameObject preco5;

	public GameObject preco6;

	public GameObject view;

	public AudioClip brum;

	public AudioClip dinheiro;

	public AudioClip error;

	public GameObject loading;

	/// <summary>
	/// Temporary holder for the balance during a purchase; it is read fresh from PlayerPrefs each
	/// time.
	/// </summary>
	public int cash2;

	public GameObject loadingCanvas;

	/// <summary>
	/// Refreshed in Start and again every frame from the PlayerPrefs "cash" value.
	/// </summary>
	public Text cash;

	public GameObject visaoLonge;

	public GameObject visaoPerto;

	public GameObject visaoFPS;
}
