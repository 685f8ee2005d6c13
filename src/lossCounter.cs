using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The goods left: five at the start, one less for each car that drives off unserved. With none
/// left the game fades to GameOver, as button.startFading does with choice 3.
/// </summary>
public class lossCounter : MonoBehaviour {

    public GameObject canvasF;

    private float goods = 5f;

    public float returnGoods() {
        return goods;
    }

    public void addLoss() {
        goods--;
        GetComponent<Text>().text = "" + goods;
        if (goods == 0) {
            canvasF.SetActive(true);
            canvasF.GetComponent<Animator>().SetInteger("fChoice", 3);
        }
    }
}
