using UnityEngine;

public class ClickManager : MonoBehaviour
{
	//Script de Controle do clique
	GameObject botao; //guardar o botao que tocou, que deve ser passado ao GoTo

	public Camera CameraUI;
	public AppManager TheAppManager;

	Vector2 ClickInitialPosition;

	bool FezSwipeDireita;
	bool FezSwipeesquerda;

	void Update()
	{
		#if UNITY_ANDROID
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject.Find("AppManager").GetComponent<AppManager>().Back();
		}
		#endif

		if(Input.touchCount > 0)
		{
			bool jaMostrouQuestao = false;
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Vector2 touchPosWorld = CameraUI.ScreenToWorldPoint(Input.GetTouch(0).position);
				RaycastHit2D hitInformation = Physics2D.Raycast(touchPosWorld, Vector2.zero);

				Vector3 rayPoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -20));

				if(Physics2D.Raycast(rayPoint, transform.forward, 100, 2097152) || Physics2D.Raycast(rayPoint, transform.forward, 100, 4194304))
					return;

				if(hitInformation.collider != null)
				{
					ClickInitialPosition = touchPosWorld;
					hitInformation.transform.GetComponent<ButtonsManager>().Invoke(hitInformation.transform.GetComponent<ButtonsManager>().TheOnPressFunction, 0);
					botao = hitInformation.collider.gameObject;
				}
			}
			else if((Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary) && botao != null)
			{
				Vector2 touchPosWorld = CameraUI.ScreenToWorldPoint(Input.GetTouch(0).position);
				RaycastHit2D hitInformation = Physics2D.Raycast(touchPosWorld, Vector2.zero);

				if(touchPosWorld.x >= ClickInitialPosition.x + 200 && !jaMostrouQuestao)
				{
					jaMostrouQuestao = true;
					botao.transform.GetComponent<ButtonsManager>().Invoke(botao.transform.GetComponent<ButtonsManager>().TheOnExitFunction, 0);
					FezSwipeDireita = false;
					FezSwipeesquerda = true;
					botao = null;
				}
				else if(touchPosWorld.x <= ClickInitialPosition.x - 200 && !jaMostrouQuestao)
				{
					jaMostrouQuestao = true;
					botao.transform.GetComponent<ButtonsManager>().Invoke(botao.transform.GetComponent<ButtonsManager>().TheOnExitFunction, 0);
					FezSwipeDireita = true;
					FezSwipeesquerda = false;
					botao = null;
				}
				else if(hitInformation.collider == null
				        || hitInformation.collider.gameObject != botao)
				{
					botao.transform.GetComponent<ButtonsManager>().Invoke(botao.transform.GetComponent<ButtonsManager>().TheOnExitFunction, 0);
					botao = null;
				}
				else if(botao.layer == 8)
				{
					if(touchPosWorld.y >= ClickInitialPosition.y + 100
					   || touchPosWorld.y <= ClickInitialPosition.y - 100
					   || hitInformation.collider == null
					   || hitInformation.collider.gameObject != botao)
					{
						botao.transform.GetComponent<ButtonsManager>().Invoke(botao.transform.GetComponent<ButtonsManager>().TheOnExitFunction, 0);
						botao = null;
					}
				}
				else if(botao.layer == 9)
				{
					if(touchPosWorld.x >= ClickInitialPosition.x + 150
					   || touchPosWorld.x <= ClickInitialPosition.x - 150
					   || hitInformation.collider == null
					   || hitInformation.collider.gameObject != botao)
					{
						botao.transform.GetComponent<ButtonsManager>().Invoke(botao.transform.GetComponent<ButtonsManager>().TheOnExitFunction, 0);
						botao = null;
					}
				}
			}
			else if((Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended) && botao != null)
			{
				Vector2 touchPosWorld = CameraUI.ScreenToWorldPoint(Input.GetTouch(0).position);
				RaycastHit2D hitInformation = Physics2D.Raycast(touchPosWorld, Vector2.zero);

				if(botao != null)
				{
					botao.GetComponent<ButtonsManager>().Invoke(botao.GetComponent<ButtonsManager>().TheOnClickFunction, 0);
					botao = null;
				}
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				if(FezSwipeDireita)
				{
					TheAppManager.VaiMenuParaDireita();
					FezSwipeDireita = false;
					FezSwipeesquerda = false;
				}

				if(FezSwipeesquerda)
				{
					TheAppManager.VaiMenuParaEsquerda();
					FezSwipeDireita = false;
					FezSwipeesquerda = false;
				}
			}
		}
	}
}
