/*
 * Turns the cube to one of four fixed headings when a direction button is pressed or when cubamove
 * raises a direction flag. Each flag is cleared as it is consumed, so one request gives one turn.
 * Nothing is read while donotmove is set, which CameraFollow does when the run ends.
 */
using UnityEngine;

public class AnimationContoller : MonoBehaviour
{
    public cubamove cubaM;

    // Use this for initialization
    void Start()
    {

        cubaM = gameObject.GetComponent<cubamove>();

    }

    // Update is called once per frame
    void Update()
    {

        if (cubaM.donotmove == false)
        {


            if (Input.GetButtonDown("right") || cubaM.right)
            {
                cubaM.right = false;
                // The rotation is absolute, not added to the current one: right always faces 90
                // degrees about Y.
                gameObject.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            }
            if (Input.GetButtonDown("left") || cubaM.left)
            {
                cubaM.left = false;

                gameObject.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
            }
            if (Input.GetButtonDown("up") || cubaM.frontF)
            {
                cubaM.frontF = false;

                gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);


            }
            // The checks run in order, so when several fire in one frame the last one wins; for
            // example, down overrides up.
            if (Input.GetButtonDown("down") || cubaM.down)
            {
                cubaM.down = false;

                gameObject.transform.rotation = Quaternion.Euler(0f, 180f, 0f);


            }
        }
    }
}
