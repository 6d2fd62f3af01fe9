/*
 * Drives one blend shape of a SkinnedMeshRenderer to targetWeight every frame.
 * UpdateBlendShapeList reads the mesh's shape names into blendShapeNames and keeps blendShapeName
 * and selectedIndex on the same entry; it runs in Awake, in Reset, and in OnValidate while
 * editing. Update then takes selectedIndex as the choice, copies its name into blendShapeName and
 * applies the weight.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BlendShapeController : MonoBehaviour
{
    // SkinnedMeshRenderer
    public SkinnedMeshRenderer skinnedMeshRenderer;

    /// <summary>
    /// UpdateBlendShapeList looks this name up again, so the selection follows the name if the
    /// mesh's shape order changes.
    /// </summary>
    [SerializeField]
    private string blendShapeName = "";
    private string[] blendShapeNames = new string[0];
    /// <summary>
    /// A value of -1 means no shape is chosen, and Update then does nothing.
    /// </summary>
    [SerializeField]
    private int selectedIndex = -1;



    // Object set
    public float targetWeight;

    // StartObject
    void Awake()
    {
        // Find SkinnedMeshRenderer
        if (skinnedMeshRenderer == null)
        {
            skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
            if (skinnedMeshRenderer == null)
            {
                Debug.LogError("SkinnedMeshRenderer not found on " + gameObject.name + " or its children. Please assign it in the Inspector or ensure it's on this GameObject/child.");
                enabled = false; // Disable script if no SkinnedMeshRenderer
                return;
            }
        }

        UpdateBlendShapeList();
    }

    void OnValidate()
    {
        if (!Application.isPlaying)
        {
            if (skinnedMeshRenderer == null)
            {
                skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
            }
            UpdateBlendShapeList();

            if (skinnedMeshRenderer != null && skinnedMeshRenderer.sharedMesh != null && selectedIndex >= 0 && selectedIndex < blendShapeNames.Length && blendShapeName != blendShapeNames[selectedIndex])
            {
                blendShapeName = blendShapeNames[selectedIndex];
            }
        }
    }

    void Reset()
    {
        if (skinnedMeshRenderer == null)
        {
            skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
        }
        UpdateBlendShapeList();
    }

    private void UpdateBlendShapeList()
    {
        // With no renderer or no mesh, everything falls back to the empty state: no names, empty
        // name, index -1.
        if (skinnedMeshRenderer != null && skinnedMeshRenderer.sharedMesh != null)
        {
            // BlendShapeNameList
            blendShapeNames = new string[skinnedMeshRenderer.sharedMesh.blendShapeCount];
            for (int i = 0; i < skinnedMeshRenderer.sharedMesh.blendShapeCount; i++)
            {
                blendShapeNames[i] = skinnedMeshRenderer.sharedMesh.GetBlendShapeName(i);
            }

            // Get current BlendShapes Name
            int blendShapeIndex = blendShapeNames.ToList().IndexOf(blendShapeName);
            // Example: names [Smile, Blink] with a saved name of Blink gives index 1, while a
            // saved name missing from the list falls back to Smile at index 0.
            if (blendShapeIndex >= 0)
            {
                selectedIndex = blendShapeIndex;
            }
            else if (blendShapeNames.Length > 0)
            {
                // No matches = choose first BlendShape
                blendShapeName = blendShapeNames[0];
                selectedIndex = 0;
            }
            else
            {
                // Empty List
                blendShapeName = "";
                selectedIndex = -1;
            }
        }
        else
        {
            // IfEmpty
            blendShapeNames = new string[0];
            blendShapeName = "";
            selectedIndex = -1;
        }
    }

    void Update()
    {
        if (skinnedMeshRenderer != null && skinnedMeshRenderer.sharedMesh != null && selectedIndex >= 0 && selectedIndex < blendShapeNames.Length)
        {
            blendShapeName = blendShapeNames[selectedIndex];

            // The index is looked up on the mesh again instead of reusing selectedIndex, so if the
            // cached list no longer matches the mesh, the right shape is still found or an error
            // is logged.
            int index = skinnedMeshRenderer.sharedMesh.GetBlendShapeIndex(blendShapeName);

            if (index >= 0)
            {
                // BlendShape Weight
                skinnedMeshRenderer.SetBlendShapeWeight(index, targetWeight);
            }
            else
            {
                // IfError
                Debug.LogError($"BlendShape '{blendShapeName}' (index {selectedIndex}) not found on {skinnedMeshRenderer.name}.");
            }
        }
    }
}
