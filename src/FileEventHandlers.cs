using System;
using UCDraw;

namespace IxnoNia;

/// <summary>打开新文件事件处理程序
/// 
/// </summary>
/// <param name="filePath">文件目录 +　文件名　（附带后缀名）</param>
public delegate void OpenNewFileHandler(string filePath);//事件处理程序

/// <summary>新文件保存完毕事件处理程序
/// 
/// 
/// </summary>
/// <param name="fileFullName">文件全路径 +　文件名（带后缀名）</param>
public delegate void NewFileSavedHandler(string fileFullName);//事件处理程序

/// <summary>
/// Follows the standard sender-and-arguments event pattern, unlike the single-path file delegates
/// above; ShowVtkEventArgs carries whatever a handler needs to open a 3D view.
/// </summary>
public delegate void ShowVtkEventHandler(object sender, ShowVtkEventArgs e);

/// <summary>文件关闭事件处理程序
/// 
/// 
/// 
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
public delegate void FileClosedEventHandler(object sender, EventArgs e);//处理文件关闭事件处理程序
