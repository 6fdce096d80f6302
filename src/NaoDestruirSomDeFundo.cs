using UnityEngine;
using UnityEngine.SceneManagement;

public class NaoDestruirSomDeFundo: MonoBehaviour {
    public static NaoDestruirSomDeFundo instance;

    // Start is called before the first frame update
    void Start() {
        // Only the first instance survives scene loads. Later copies destroy themselves so the
        // music is not duplicated.
        if (instance == null) {
            instance = this;
        } else {
            Destroy(this.gameObject);
            return;
        }
        

        DontDestroyOnLoad(this.gameObject);
    }

}
