/*
 * Renders text as a QR code into a Unity texture. ZXing first encodes the content into a bit
 * matrix at the requested size. Each set module is then painted black and each clear one white.
 */
using UnityEngine;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using System.Collections.Generic;
 
public class CreatQR
{
     
    /// <summary>
    /// 根据内容生成二维码
    /// </summary>
    /// <param name="content">用来生成二维码的文本</param>
    /// <param name="width">期望输出的图片宽度</param>
    /// <param name="height">期望输出的图片高度</param>
    public static Texture2D GenerateQRImage(string content ,int width,int height)
    {
        var writer = new MultiFormatWriter();
        var options = new Dictionary<EncodeHintType, object>
        {
            { EncodeHintType.CHARACTER_SET, "UTF-8" },
            { EncodeHintType.MARGIN, 1 },//设置图片边界值
            { EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.M}//设置二维码容错率  L > M > Q > H
        };
        // 设置编码格式和大小
        // 二维码类型 内容 画布大小
        BitMatrix bitMatrix = writer.encode(content, BarcodeFormat.QR_CODE, width, height, options);
        // The texture is sized from the matrix the encoder returned rather than from the width and
        // height arguments, so the loops below always stay inside both.
        int w = bitMatrix.Width;
        int h = bitMatrix.Height;
        Log.Info(string.Format("w={0},h={1}", w, h));
        var texture = new Texture2D(w, h);
        // 输入图片大小
        for (int y = 0; y < h; y++)
        {
            for (int x = 0; x < w; x++)
            {
                // 设置需要绘制的颜色
                if (bitMatrix[x, y])
                {
                    texture.SetPixel(x, y, Color.black); //二维码图形的颜色
                }
                else
                {
                    texture.SetPixel(x, y, Color.white); //二维码背景的色
                }
                       
            }
        }
        // SetPixel changes only the CPU-side copy; Apply uploads the pixels so the QR code appears
        // when the texture is drawn.
        texture.Apply();
        return texture; //将图像信息编码为texture2d
    }
}
