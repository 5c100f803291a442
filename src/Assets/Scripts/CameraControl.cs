/*
 * Moves or shakes the attached object over several frames through coroutines, each reading the
 * start position when it begins and setting an exact final position at the end.
 */
using System.Collections;
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    //카메라를 (x, y)만큼 speed 속도로 이동
    public void Move(float x, float y, float speed)
    {
        StartCoroutine(moveCoroutine(new Vector3(x, y, 0f), speed));
    }

    //power 만큼 count 번 speed 속도로 흔들기
    public void Shake(float power, int count, float speed)
    {
        StartCoroutine(shakeCoroutine(power, count, speed));
    }

    IEnumerator moveCoroutine(Vector3 distance, float speed)
    {
        Vector3 startPos = transform.position;
        // Only x and y count toward the length. For example, distance (3, 4) at speed 5 gives
        // length 5 and a time of 1 second.
        float length = Mathf.Sqrt(distance.x * distance.x + distance.y * distance.y);
        float time = length / speed;

        for (float t = Time.deltaTime; t < time; t += Time.deltaTime)
        {
            transform.position = startPos + distance * (t / time);
            yield return null;
        }
        transform.position = startPos + distance;
    }

    IEnumerator shakeCoroutine(float power, int count, float speed)
    {
        Vector3 startPos = transform.position;

        for (int i = 0; i < count; i++)
        {
            // The position alternates right and left of the start, waiting power / speed seconds
            // per step, and is reset to the start afterwards.
            float dir = (i % 2 == 0) ? 1f : -1f;
            transform.position = startPos + new Vector3(dir * power, 0f, 0f);
            yield return new WaitForSeconds(power / speed);
        }
        transform.position = startPos;
    }
}
