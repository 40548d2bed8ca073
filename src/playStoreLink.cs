/*
 * Every refreshAdDelta seconds, shows the next promotional image and its link, and open sends the
 * current link to the system. links and images are read with the same index, so images needs at
 * least as many entries as links.
 */
using UnityEngine;
using UnityEngine.UI;

public class playStoreLink : MonoBehaviour {
	public string link;

	public string[] links;
	public float refreshAdDelta= 5F;
	public Sprite[] images;
	public float timeNow;
	int idNow;

	GoogleAnalytics ga;
	Image img;
	// Use this for initialization
	void Start () {
		ga= gameObject.GetComponent<GoogleAnalytics>();
		img= gameObject.GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		timeNow += Time.deltaTime;
		if(timeNow >= refreshAdDelta) {
			timeNow= 0;
			idNow++;
			if(idNow >= links.Length) {
				idNow= 0;
			}
			img.sprite = images[idNow];
		
			
		
			
			link= links[idNow];
		}

	}

	public void open() {
		Application.OpenURL(link);
	
	}
}
