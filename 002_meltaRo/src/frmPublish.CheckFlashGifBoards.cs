/*
 * Checks whether one page's Flash items, GIF items and message boards are ready to publish. Each
 * Export method reads that page's records from its store into a list on the form. It then walks
 * the list, checks each item's files or settings, queues one log line per check and returns how
 * many checks failed. The lists flashes, gifs and messageBoards are cleared at the start of each
 * call, so afterwards they hold only the items of the page just checked. HasPage answers whether a
 * page ID appears in the pages list.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using FlashPageStore;
using GifPageStore;
using MessageBoardExport;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// frmPublish.xaml 的交互逻辑
    /// </summary>
    public partial class frmPublish
    {
        /// <summary>
        /// Returns the number of failed checks for the page's Flash items. Each item gets a check
        /// of its Flash file under the resource folder. Items whose back mode is Picture also get a
        /// check of their background picture. For example, a missing Flash file with a Picture
        /// background whose picture exists adds 1, and if both files are missing the item adds 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ExportFlashItems(int pageId, string pageName)
        {
            int result = 0;
            var tempString = "";

            // Clearing first keeps items from an earlier call out of this page's list and count.
            flashes.Clear();
            var record = new FlashPage();
            OpenFlashRecord(record, pageId);
            // While the ready check holds, the loop copies the record's ID, name, file name, back
            // mode and picture file name into a new FlashData. The back mode comes back as a
            // number and is cast to ElementBackModes.
            while (FlashRecordIsReady(record))
            {
                var data = new FlashData();
                SetFlashDataId(data, GetFlashRecordId(record));
                SetFlashDataName(data, GetFlashRecordName(record));
                SetFlashDataFileName(data, GetFlashRecordFileName(record));
                SetFlashDataBackMode(data, (ElementBackModes)GetFlashRecordBackMode(record));
                SetFlashDataPictureFileName(data, GetFlashRecordPictureFileName(record));
                flashes.Add(data);
            }
            // The record is released once copying ends, so the checks below work only on the
            // copied list.
            ReleaseFlashRecord(record);
            record = null;

            for (int flashId = 0; flashId < flashes.Count; flashId++)
            {
                var flash = flashes[flashId];
                // The header wraps the page and item names in resource fragments and begins every
                // log line for this item, so each result can be traced to its item.
                var header = GetResourceString(69950) + pageName + GetResourceString(70016) + GetFlashDataName(flash) + GetResourceString(69956);

                tempString = header;
                // The path is built by plain concatenation, so any separator between folder,
                // subfolder string and file name must already be part of App.ResourceFolder or the
                // resource string.
                if (File.Exists(App.ResourceFolder + GetResourceString(71514) + GetFlashDataFileName(flash)))
                {
                    tempString += GetResourceString(71532);
                }
                else
                {
                    tempString += GetResourceString(71564);
                    // Only failures raise the count; a file that exists is just logged.
                    result++;
                }
                QueueLogUpdate(tempString);

                // The picture check runs only for Picture back mode, so items with other modes
                // produce a single log line.
                if (GetFlashDataBackMode(flash) == ElementBackModes.Picture)
                {
                    // tempString is reset to the header so the second line does not carry the
                    // first check's result.
                    tempString = header;
                    if (File.Exists(App.ResourceFolder + GetResourceString(68832) + GetFlashDataPictureFileName(flash)))
                    {
                        tempString += GetResourceString(70090);
                    }
                    else
                    {
                        tempString += GetResourceString(70116);
                        result++;
                    }
                    QueueLogUpdate(tempString);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the same two checks as ExportFlashItems for GIF items and returns the failure
        /// count. It uses its own folder and message strings for the GIF file, but the same picture
        /// folder and messages as the Flash check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ExportGifItems(int pageId, string pageName)
        {
            int result = 0;
            var tempString = "";

            gifs.Clear();
            var record = new GifPage();
            OpenGifRecord(record, pageId);
            while (GifRecordIsReady(record))
            {
                var data = new GifData();
                SetGifDataId(data, GetGifRecordId(record));
                SetGifDataName(data, GetGifRecordName(record));
                SetGifDataFileName(data, GetGifRecordFileName(record));
                SetGifDataBackMode(data, (ElementBackModes)GetGifRecordBackMode(record));
                SetGifDataPictureFileName(data, GetGifRecordPictureFileName(record));
                gifs.Add(data);
            }
            // As with Flash records, the store record is released before any checks run.
            ReleaseGifRecord(record);
            record = null;

            for (int gifId = 0; gifId < gifs.Count; gifId++)
            {
                var gif = gifs[gifId];
                var header = GetResourceString(69950) + pageName + GetResourceString(70016) + GetGifDataName(gif) + GetResourceString(69956);

                tempString = header;
                if (File.Exists(App.ResourceFolder + GetResourceString(71590) + GetGifDataFileName(gif)))
                {
                    tempString += GetResourceString(71604);
                }
                else
                {
                    tempString += GetResourceString(71632);
                    result++;
                }
                QueueLogUpdate(tempString);

                if (GetGifDataBackMode(gif) == ElementBackModes.Picture)
                {
                    tempString = header;
                    if (File.Exists(App.ResourceFolder + GetResourceString(68832) + GetGifDataPictureFileName(gif)))
                    {
                        tempString += GetResourceString(70090);
                    }
                    else
                    {
                        tempString += GetResourceString(70116);
                        result++;
                    }
                    QueueLogUpdate(tempString);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the number of failed checks for the page's message boards. Each board gets an
        /// output folder check, plus a picture file check when its back mode is Picture. Only
        /// boards with send mail on also get six mail setting checks, so one board can add at most
        /// 8 to the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ExportMessageBoards(int pageId, string pageName)
        {
            int result = 0;
            var tempString = "";

            ClearMessageBoardDataList(messageBoards);
            var record = new PageSettingsStore();
            OpenMessageBoardRecord(record, pageId);
            while (MessageBoardRecordIsReady(record))
            {
                var data = new MessageBoardData();
                SetMessageBoardDataId(data, GetMessageBoardRecordId(record));
                SetMessageBoardDataName(data, GetMessageBoardRecordName(record));
                // Besides the display fields, the SMTP and mail settings are copied so the checks
                // below can read them after the record is released.
                SetMessageBoardDataOutputFolder(data, GetMessageBoardRecordOutputFolder(record));
                SetMessageBoardDataBackMode(data, (ElementBackModes)GetMessageBoardRecordBackMode(record));
                SetMessageBoardDataPictureFileName(data, GetMessageBoardRecordPictureFileName(record));
                SetMessageBoardDataSendMail(data, GetMessageBoardRecordSendMail(record));
                SetMessageBoardDataSmtpServer(data, GetMessageBoardRecordSmtpServer(record));
                SetMessageBoardDataSmtpUser(data, GetMessageBoardRecordSmtpUser(record));
                SetMessageBoardDataSmtpPassword(data, GetMessageBoardRecordSmtpPassword(record));
                SetMessageBoardDataFromAddress(data, GetMessageBoardRecordFromAddress(record));
                SetMessageBoardDataToAddress(data, GetMessageBoardRecordToAddress(record));
                SetMessageBoardDataSubject(data, GetMessageBoardRecordSubject(record));
                messageBoards.Add(data);
            }
            ReleaseMessageBoardRecord(record);
            record = null;

            for (int boardId = 0; boardId < messageBoards.Count; boardId++)
            {
                var board = messageBoards[boardId];
                var header = GetResourceString(69950) + pageName + GetResourceString(70016) + GetMessageBoardDataName(board) + GetResourceString(69956);

                tempString = header;
                // A value counts as missing when its trimmed length is 0 or 1: an empty or blank
                // folder fails, a single character such as "a" also fails, and "ab" passes. The
                // output folder is checked only as text, not for existence on disk.
                if (GetStringLength(TrimString(GetMessageBoardDataOutputFolder(board))) <= 1)
                {
                    tempString += GetResourceString(71682);
                    result++;
                }
                else
                {
                    tempString += GetResourceString(71654);
                }
                QueueLogUpdate(tempString);

                // The background picture check matches the Flash and GIF ones, including the
                // folder and message strings.
                if (GetMessageBoardDataBackMode(board) == ElementBackModes.Picture)
                {
                    tempString = header;
                    if (File.Exists(App.ResourceFolder + GetResourceString(68832) + GetMessageBoardDataPictureFileName(board)))
                    {
                        tempString += GetResourceString(70090);
                    }
                    else
                    {
                        tempString += GetResourceString(70116);
                        result++;
                    }
                    QueueLogUpdate(tempString);
                }

                // Boards that do not send mail skip all server, login, address and subject checks
                // and add at most 2.
                if (!GetMessageBoardDataSendMail(board))
                    continue;

                tempString = header;
                // The same minimum trimmed length of 2 applies to the server, user, password,
                // sender, recipient and subject. Each one is logged on its own line and counted
                // separately.
                if (GetStringLength(TrimString(GetMessageBoardDataSmtpServer(board))) <= 1)
                {
                    tempString += GetResourceString(71744);
                    result++;
                }
                else
                {
                    tempString += GetResourceString(71704);
                }
                QueueLogUpdate(tempString);

                tempString = header;
                if (GetStringLength(TrimString(GetMessageBoardDataSmtpUser(board))) <= 1)
                {
                    tempString += GetResourceString(71810);
                    result++;
                }
                else
                {
                    tempString += GetResourceString(71778);
                }
                QueueLogUpdate(tempString);

                tempString = header;
                if (GetStringLength(TrimString(GetMessageBoardDataSmtpPassword(board))) <= 1)
                {
                    tempString += GetResourceString(71866);
                    result++;
                }
                else
                {
                    tempString += GetResourceString(71836);
                }
                QueueLogUpdate(tempString);

                tempString = header;
                if (GetStringLength(TrimString(GetMessageBoardDataFromAddress(board))) <= 1)
                {
                    tempString += GetResourceString(71916);
                    result++;
                }
                else
                {
                    tempString += GetResourceString(71890);
                }
                QueueLogUpdate(tempString);

                tempString = header;
                if (GetStringLength(TrimString(GetMessageBoardDataToAddress(board))) <= 1)
                {
                    tempString += GetResourceString(71962);
                    result++;
                }
                else
                {
                    tempString += GetResourceString(71936);
                }
                QueueLogUpdate(tempString);

                tempString = header;
                if (GetStringLength(TrimString(GetMessageBoardDataSubject(board))) <= 1)
                {
                    tempString += GetResourceString(72008);
                    result++;
                }
                else
                {
                    tempString += GetResourceString(71982);
                }
                QueueLogUpdate(tempString);
            }

            return result;
        }


        /// <summary>
        /// Scans pages in order and stops at the first entry whose PageID matches. Returns false
        /// when the list is empty or no entry matches, and duplicates make no difference to the
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasPage(int pageId)
        {
            var found = false;

            for (int i = 0; i < pages.Count; i++)
            {
                if (pages[i].PageID == pageId)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

    }
}
