/*
 * Spawns a chain of "Hill" prefabs, placing each new hill beside the previous one once that hill
 * moves left past a trigger x near the screen's left edge, while slowly raising
 * TangentController's static caps.
 */
using UnityEngine;

public class Generator : MonoBehaviour {
    private GameObject currentHill;
    private MeshCollider currentCollider;
    public Camera cam;
    float nextTrigger;

    void Start() {
        TangentController.maxCap = 13f;
        TangentController.minCap = 2f;
        cam = Camera.main.camera;
        // Starting point is left of the screen (-20% of width) and above its top (123.5% of
        // height); z is then replaced with 60.
        Vector3 startPos = cam.ScreenToWorldPoint(new Vector3(-Screen.width * 0.2f, Screen.height * 1.235f, cam.transform.position.z));
        startPos = new Vector3(startPos.x, startPos.y, 60);
        currentHill = GenerateHill(startPos);
        currentCollider = currentHill.GetComponent<TangentController>().getCollider();
        nextTrigger = cam.ScreenToWorldPoint(new Vector3(-Screen.width * 0.05f, Screen.height * 1.235f, cam.transform.position.z)).x;
    }

    void Update() {
        if (currentHill != null) {
            if (currentHill.transform.position.x < nextTrigger) {
                // 1.95 half-widths is just under one full collider width, so neighbouring hills
                // overlap slightly.
                Vector3 newHillPos = new Vector3(currentHill.transform.position.x + currentCollider.bounds.extents.x * 1.95f, currentHill.transform.position.y, 60);
                currentHill = GenerateHill(newHillPos);
                currentCollider = currentHill.GetComponent<TangentController>().getCollider();
            }
            if(TangentController.maxCap < 18) {
                // Rises at 5/30 = 1/6 per second, so 13 reaches 18 in about 30 seconds.
                TangentController.maxCap += Time.deltaTime * 1/30 * 5;
            }
            if (TangentController.minCap < 5) {
                // Rises at 3/30 = 0.1 per second, so 2 reaches 5 in about 30 seconds.
                TangentController.minCap += Time.deltaTime * 1 / 30 * 3;
            }
        }
    }

    private GameObject GenerateHill(Vector3 pos) {
        Quaternion rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        return Instantiate(Resources.Load("Hill") as GameObject, pos, rotation) as GameObject;
    }
 }
