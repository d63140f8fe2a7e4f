/*
 * Runs a case-opening roll: caseBttn fills the strip sp with 80 weighted random prefabs, then
 * Update decays scrollSpeed toward zero and pays out for whichever item the lineStart to lineEnd
 * linecast hits when it nearly stops. The Rolled key in PlayerPrefs keeps one roll from paying
 * twice.
 */
using UnityEngine;
using UnityEngine.UI;

public class CaseScript : MonoBehaviour
{
	public bool openCase;
	public GameObject[] prefabs;
	public GameObject sp;
	private float velocity;
	public Image finalDrop;
	public GameObject dropPan;

	public Transform lineStart;
	public Transform lineEnd;

	public float scrollSpeed = -20f;

	// Start is called before the first frame update
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (openCase)
		{
			// Starting from -20 at about 2.15 per second, scrollSpeed reaches zero after roughly
			// 9.3 seconds and then stays there.
			scrollSpeed = Mathf.MoveTowards(scrollSpeed, 0, velocity * Time.deltaTime);

			RaycastHit2D hit = Physics2D.Linecast(lineStart.position, lineEnd.position);

			if (hit.collider != null)
			{
				// The window (-0.2, 0] together with Rolled == 0 lets the payout run once per
				// roll.
				if (scrollSpeed <= 0 && scrollSpeed > -0.2f && PlayerPrefs.GetInt("Rolled") == 0)
				{
					gameObject.SetActive(false);

					dropPan.SetActive(true);

					finalDrop.sprite = hit.collider.gameObject.GetComponent<Image>().sprite;

					if (hit.collider.gameObject.tag == "1")
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 1);
						PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 1);
						PlayerPrefs.SetInt("Rolled", 1);
					}

					if (hit.collider.gameObject.tag == "500")
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);
						PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 500);
						PlayerPrefs.SetInt("Rolled", 1);
					}

					if (hit.collider.gameObject.tag == "1000")
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 1000);
						PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 1000);
						PlayerPrefs.SetInt("Rolled", 1);
					}

					if (hit.collider.gameObject.tag == "2500")
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 2500);
						PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 2500);
						PlayerPrefs.SetInt("Rolled", 1);
					}

					if (hit.collider.gameObject.tag == "5000")
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 5000);
						PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 5000);
						PlayerPrefs.SetInt("Rolled", 1);
					}

					if (hit.collider.gameObject.tag == "10000")
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 10000);
						PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 10000);
						PlayerPrefs.SetInt("Rolled", 1);
					}

					// Rolled is set even when the tag matches none of the six amounts, so such an
					// item pays nothing but still ends the roll.
					PlayerPrefs.SetInt("Rolled", 1);
				}

			}
			else if (scrollSpeed == 0)
			{
				// With no item under the line at zero speed, the decay restarts from -1, so it
				// re-enters the stop window roughly 0.4 seconds later.
				scrollSpeed = -1f;
			}

		}
	}

	public void caseBttn(int caseint)
	{
		PlayerPrefs.SetInt("CaseOpened", PlayerPrefs.GetInt("CaseOpened") + 1);
		PlayerPrefs.SetInt("Rolled", 0);

		openCase = true;
		scrollSpeed = -20f;
		gameObject.SetActive(true);
		simulateCases();
		// Velocity is drawn from 2.0 to 2.3, so the stop time varies between about 8.7 and 10
		// seconds.
		velocity = Random.Range(2.0f, 2.3f);
	}

	public void simulateCases()
	{
		for (var i = 0; i < 80; i++)
		{
			// RNG is 0 to 999, so the buckets give prefab 0 about 10.1%, 1 15%, 2 25%, 3 20%, 4
			// 15%, 5 10% and 6 4.9%; prefabs needs at least seven entries.
			int RNG = Random.Range(0, 1000);
			int number = 0;

			if (RNG <= 100)
			{
				number = 0;
			}
			else if (RNG > 100 && RNG <= 250)
			{
				number = 1;
			}
			else if (RNG > 250 && RNG <= 500)
			{
				number = 2;
			}
			else if (RNG > 500 && RNG <= 700)
			{
				number = 3;
			}
			else if (RNG > 700 && RNG <= 850)
			{
				number = 4;
			}
			else if (RNG > 850 && RNG <= 950)
			{
				number = 5;
			}
			else if (RNG > 950 && RNG <= 1000)
			{
				number = 6;
			}

			GameObject finalResult = Instantiate(prefabs[number], new Vector2(0, 0), Quaternion.identity);

			finalResult.transform.SetParent(sp.transform);
			finalResult.transform.localScale = new Vector2(1f, 1f);
		}
	}
}
