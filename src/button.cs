/*
 * Runs a menu button. choice is passed to the fade canvas's Animator as fChoice, and
 * statWordsChange cycles a text through a list of lines: ten on platforms other than the Windows
 * player, three on it. EffectsVolume applies one slider value to several sound effects, and
 * loadMenu and loadGame switch scenes directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class button : MonoBehaviour {

    public int choice;

    public GameObject canvasF;
    public GameObject statText;
    public GameObject AudioMan;

    private int statloop;
    private string[] statWords;

    // Use this for initialization
    void Start() {

        // The list is built only when a stat text is assigned; statWordsChange depends on it.
        if (statText != null) {
            statloop = 0;
		    // Both platform checks must agree: the first three lines are filled everywhere, and
		    // the other seven only where the array has ten slots.
		    if(Application.platform != RuntimePlatform.WindowsPlayer)
			    statWords = new string[10];
		    else
		        statWords = new string[3];
		
            statWords[0] = "> 66.9% Of Households In The US Order Goods For Delivery";
            statWords[1] = "> In 2017: 141.9 Million People In The US Ordered Online";
            statWords[2] = "> Food Delivery Generated $150 Billion In 2017";
		
		    if(Application.platform != RuntimePlatform.WindowsPlayer){
                statWords[3] = "> Yelp Gets $380 Million A Year From Online Delivery";
                statWords[4] = "> 149,000 Restaurants In The US Supply Goods For Delivery";
                statWords[5] = "> Food Injury Lawsuits In The US Are Over $100,000 On Average";
                statWords[6] = "> Restaurant Failure Rates Are As High As 60%";
                statWords[7] = "> 71.9% Of Americans Order Food Online At Least Weekly";
                statWords[8] = "> In 2017 195 People Died By Traffic Accidents While Biking";
                statWords[9] = "> On Average 40,000 People Are Killed By Cars Per Year";
		    }
        }
    }

    public void setVal(int intake) {
        choice = intake;
    }

    public void EffectsVolume(float val) {
        AudioMan.GetComponent<SoundScript>().Create.volume = val;
        AudioMan.GetComponent<SoundScript>().Bag.volume = val;
        // Roll gets a tenth of the slider, so 0.8 gives 0.08.
        AudioMan.GetComponent<SoundScript>().Roll.volume = val / 10f;
        AudioMan.GetComponent<SoundScript>().Honk.volume = val;
        AudioMan.GetComponent<SoundScript>().Bike.volume = val;
        AudioMan.GetComponent<SoundScript>().Car.volume = val;
        AudioMan.GetComponent<SoundScript>().Fire.volume = val;
    }

    public void statWordsChange() {
        // Advances before showing, so the first call shows index 1; with three lines it goes 1, 2,
        // 0, 1.
        statloop++;
        if(statloop >= statWords.Length){
            statloop = 0;
        }
        statText.GetComponent<Text>().text = statWords[statloop];
    }

    public void startFading() {
        canvasF.SetActive(true);
        // The canvas is activated first, so its Animator is enabled when fChoice is set.
        canvasF.GetComponent<Animator>().SetInteger("fChoice", choice);
    }

    public void loadMenu() {
        SceneManager.LoadScene("Menu");
    }

    public void loadGame() {
        SceneManager.LoadScene("GameFloor");
    }

    // Update is called once per frame
    void Update() {

    }
}
