using UnityEngine;
using UnityEngine.UI;

public class EventCapture : MonoBehaviour
{
    //게임오브젝트
    public GameObject target;
    public Animator anim;
    //애니메이션 속도값
    public float[] eventtime;
    //애니메이터 인포-현재 재생중인 스테이트// 지금쓸일 없음
    public AnimatorStateInfo info;
    //현제 애니메이터에서 재생할수 있는 모든 클립들 ( 스테이트 순서대로 )
    public AnimationClip[] allclips;
    /// <summary>
    /// Clips are read from this, not from anim.
    /// </summary>
    public RuntimeAnimatorController animcon;
    //파라미터 값
    public AnimatorControllerParameter info2;
    //적용할 현재 클립
    public AnimationClip curclip;
    public int clipcount = 0;

    public float cloak = 1000;

    /// <summary>
    /// anim and animcon must be assigned beforehand. info is a struct copied once here, so it never
    /// follows later state changes.
    /// </summary>
    void Start()
    {
        //애니메이터컨트롤러에서 클립들을 가져온다.
        allclips = animcon.animationClips;
        //애니메이터에서 변수 정보값을 담는다. (파라미터 값 아님)
        info = anim.GetCurrentAnimatorStateInfo(anim.GetLayerIndex("Base Layer"));
    }

    void Update()
    {
    }
}
