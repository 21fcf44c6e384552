/*
 * Keeps a file's name, path and size as strings, and declares IAttachementItem: an item's type,
 * file path and size as a long.
 */
using EpWpfBase.Controls;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace BizTalk.Main.Conversation.Popups {
    public class FileItemVM {
        private string _fileName;
        private string _filePath;
        private string _fileSize;
    }

    public interface IAttachementItem {
        AttachmentItemType Type {
            get;
        }
        string FilePath {
            get;
        }
        long File_size {
            get;
        }
    }
}
