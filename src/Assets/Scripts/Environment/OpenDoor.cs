/*
 * Slides a door object up by a fixed offset when it is clicked and back down on the next click,
 * playing an open or close sound through an AudioSource that Start adds to the door. A click only
 * acts when the player is within 2.5 units of this object. The doorOpened and doorMoving flags,
 * together with whether a sound is still playing, decide which coroutine may start. A
 * once-per-second check closes an open door once the player is 8 or more units away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenDoor : MonoBehaviour
{
    private Vector3 doorOriginalPosition;
    private Vector3 doorUpPosition;
    private float doorUpOffset = 4.5f;
    private float openDistance = 2.5f;
    private float doorCloseItselfDistance = 8f;
    private bool doorOpened = false;
    private bool doorMoving = false;
    private float playerDoorDistance;
    private Vector3 currentPosition;

    public GameObject doorOBJ;
    private GameObject playerOBJ;
    private AudioSource thisAudioSource;
    public AudioClip openDoorSFX;
    public AudioClip closeDoorSFX;

    void Start()
    {
        playerOBJ = GameObject.FindGameObjectWithTag("Player");

        doorOriginalPosition = doorOBJ.transform.position;
        // The raised position is straight above the start, so y 1 becomes 5.5 with the 4.5 offset.
        doorUpPosition = new Vector3(doorOriginalPosition.x, doorOriginalPosition.y + doorUpOffset, doorOriginalPosition.z);

        doorOBJ.AddComponent<AudioSource>();
        thisAudioSource = doorOBJ.GetComponent<AudioSource>();
        thisAudioSource.playOnAwake = false;
        thisAudioSource.loop = false;

        StartCoroutine(START_DoorCloseItself());
    }

    private void OnMouseDown()
    {
        // This distance is measured from this component's object, while the self-close check
        // measures from doorOBJ.
        playerDoorDistance = Vector3.Distance(this.gameObject.transform.position, playerOBJ.transform.position);
        if (playerDoorDistance <= openDistance)
        {
            // Because the sound must have finished, a new click is ignored until the previous clip
            // ends.
            if (!doorOpened && !doorMoving && !thisAudioSource.isPlaying)
            {
                doorMoving = true;
                StartCoroutine(DoorOpen());
            }
            else if (doorOpened && !doorMoving && !thisAudioSource.isPlaying)
            {
                doorMoving = true;
                StartCoroutine(DoorClose());
            }
        }
        

    }

    private IEnumerator DoorOpen()
    {
        PlaySFX(openDoorSFX);
        doorMoving = true;
        // Steps of 0.05 give about 20 moves, each waiting at least 0.01 s.
        for (float i = 0; i < 1; i += 0.05f) 
        {
            currentPosition = Vector3.Lerp(doorOriginalPosition, doorUpPosition, i);
            doorOBJ.transform.position = currentPosition;
            yield return new WaitForSeconds(0.01f);
        }
        doorMoving = false;
        doorOpened = true;
    }

    private IEnumerator DoorClose()
    {
        PlaySFX(closeDoorSFX);
        doorMoving = true;
        for (float i = 0; i < 1; i += 0.05f)
        {
            // Using 1 - i runs the same interpolation backward, from the raised position toward
            // the original one.
            currentPosition = Vector3.Lerp(doorOriginalPosition, doorUpPosition, 1 - i);
            doorOBJ.transform.position = currentPosition;
            yield return new WaitForSeconds(0.01f);
        }
        // The loop's last step stops just short of the start, so this places the door exactly back
        // where it began.
        doorOBJ.transform.position = doorOriginalPosition;
        doorMoving = false;
        doorOpened = false;
    }

    private IEnumerator START_DoorCloseItself()
    {
        float playerDoorDistance = Vector3.Distance(playerOBJ.transform.position, doorOBJ.transform.position);
        // The door closes only when it is fully open, idle and silent, and the player is at least
        // 8 units away.
        if (doorOpened && !doorMoving && !thisAudioSource.isPlaying && playerDoorDistance >= doorCloseItselfDistance)
        {
            StartCoroutine(DoorClose());
        }
        yield return new WaitForSeconds(1f);
        // It restarts itself after each one-second wait, so the check repeats for as long as the
        // object runs coroutines.
        StartCoroutine(START_DoorCloseItself());
    }

    private void PlaySFX(AudioClip chosenClip)
    {
        // Stopping first lets the new clip replace any sound still in progress.
        thisAudioSource.Stop();
        thisAudioSource.clip = chosenClip;
        thisAudioSource.Play();
    }
}
