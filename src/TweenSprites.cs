/*
 * Plays a sprite frame animation on the object's Image. When the object is enabled it builds an
 * endlessly looping DOTween sequence of waits and sprite swaps, and it kills that sequence when
 * the object is disabled or destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TweenSprites : MonoBehaviour
{   
    // 序列帧图片数组
    public Sprite[] sprites;
    // 单帧时长
    public float displayDuration = 2f;
    // 是否循环播放
    public bool isLoop = true;  
    // 渲染序列帧的Image组件
    private Image targetImg;
    // DOTween动画序列（逐帧播放）
    private Sequence seq;
    private void OnEnable()
    {
        // 获取当前物体挂载的Image组件
        targetImg = GetComponent<Image>();
        // If the Image or the frames are missing, setup stops here and no sequence is built.
        if (targetImg == null || sprites == null || sprites.Length == 0) 
        {
            Debug.LogWarning("Tween sprites component initialied failed");
            return;
        }
            
        // 初始设置第一张图
        targetImg.sprite = sprites[0];
        targetImg.color = new Color(1, 1, 1, 1); // 确保透明度为1（不透明），避免播放时图片不显示
        // 新建DOTween动画序列，无限循环
        seq = DOTween.Sequence().SetLoops(-1);
        // 核心逻辑：遍历所有帧，Interval + Callback 循环实现
        for (int i = 0; i < sprites.Length; i++)
        {
            // 缓存下一帧索引
            int nextIndex = (i + 1) % sprites.Length;
            // 等待当前帧时长
            seq.AppendInterval(displayDuration);
            // 回调函数，切换到下一帧图片
            seq.AppendCallback(() => targetImg.sprite = sprites[nextIndex]);
        }
    }
    /// <summary>
    /// Because the sequence is killed here, each OnEnable builds a fresh one that starts from the
    /// first frame.
    /// </summary>
    private void OnDisable()
    {
        if(seq!=null)
            seq.Kill();
    }
    // 销毁时停止动画
    private void OnDestroy()
    {
        if(seq!=null)
            seq.Kill();
    }
}
