/*
 * On start, chooses a boat type from the current map index, then positions the object returned by
 * boatSetup at boatPos and parents it there.
 */
using UnityEngine;
public class BoatManager : MonoBehaviour {

    public GameState gameState;

    public ObjectSetup boatSetup;

    public Transform boatPos;

    // Use this for initialization
    void Start () {
        BoatSelect ( );
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void SetBoatType (int type) {
        boatSetup . SelectedIndex = type;
        GameObject go = boatSetup . GetObject ( );
        go . transform . position = boatPos . position;
        // Parenting after copying the position keeps the boat following boatPos from then on.
        go . transform . parent = boatPos;
    }

    public void BoatSelect () {
        int type = 0;
        // Map 0 gives type 0, maps 1 and 2 share type 1, and map 3 gives type 2. Any other index,
        // negative ones included, gives type 3.
        switch (GameData . Instance ( ) . mapIndex) {
            case 0:
                type = 0;
                break;
            case 1:
            case 2:
                type = 1;
                break;
            case 3:
                type = 2;
                break;
            default:
                type = 3;
                break;
        }
        SetBoatType (type);
    }
}
