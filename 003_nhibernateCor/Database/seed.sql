-- Rows of the catalogues the screens need first: the provinces (administrative codes; dm_tinhService
-- orders and looks them up by ma_hc, the staff records and declaration grids by Ma and MaTinh)
-- and the country Việt Nam, which the Excel import looks up by name.
-- The full catalogues (districts, communes, hospitals ...) arrive through the *.xdb catalogue files (FrmCauHinh1.UpdateDB);
-- a small set of them is at the end.
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('01', '01', '01', '01', 'Thành phố Hà Nội', 'Thành phố Hà Nội');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('02', '02', '02', '02', 'Tỉnh Hà Giang', 'Tỉnh Hà Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('04', '04', '04', '04', 'Tỉnh Cao Bằng', 'Tỉnh Cao Bằng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('06', '06', '06', '06', 'Tỉnh Bắc Kạn', 'Tỉnh Bắc Kạn');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('08', '08', '08', '08', 'Tỉnh Tuyên Quang', 'Tỉnh Tuyên Quang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('10', '10', '10', '10', 'Tỉnh Lào Cai', 'Tỉnh Lào Cai');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('11', '11', '11', '11', 'Tỉnh Điện Biên', 'Tỉnh Điện Biên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('12', '12', '12', '12', 'Tỉnh Lai Châu', 'Tỉnh Lai Châu');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('14', '14', '14', '14', 'Tỉnh Sơn La', 'Tỉnh Sơn La');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('15', '15', '15', '15', 'Tỉnh Yên Bái', 'Tỉnh Yên Bái');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('17', '17', '17', '17', 'Tỉnh Hoà Bình', 'Tỉnh Hoà Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('19', '19', '19', '19', 'Tỉnh Thái Nguyên', 'Tỉnh Thái Nguyên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('20', '20', '20', '20', 'Tỉnh Lạng Sơn', 'Tỉnh Lạng Sơn');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('22', '22', '22', '22', 'Tỉnh Quảng Ninh', 'Tỉnh Quảng Ninh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('24', '24', '24', '24', 'Tỉnh Bắc Giang', 'Tỉnh Bắc Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('25', '25', '25', '25', 'Tỉnh Phú Thọ', 'Tỉnh Phú Thọ');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('26', '26', '26', '26', 'Tỉnh Vĩnh Phúc', 'Tỉnh Vĩnh Phúc');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('27', '27', '27', '27', 'Tỉnh Bắc Ninh', 'Tỉnh Bắc Ninh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('30', '30', '30', '30', 'Tỉnh Hải Dương', 'Tỉnh Hải Dương');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('31', '31', '31', '31', 'Thành phố Hải Phòng', 'Thành phố Hải Phòng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('33', '33', '33', '33', 'Tỉnh Hưng Yên', 'Tỉnh Hưng Yên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('34', '34', '34', '34', 'Tỉnh Thái Bình', 'Tỉnh Thái Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('35', '35', '35', '35', 'Tỉnh Hà Nam', 'Tỉnh Hà Nam');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('36', '36', '36', '36', 'Tỉnh Nam Định', 'Tỉnh Nam Định');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('37', '37', '37', '37', 'Tỉnh Ninh Bình', 'Tỉnh Ninh Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('38', '38', '38', '38', 'Tỉnh Thanh Hóa', 'Tỉnh Thanh Hóa');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('40', '40', '40', '40', 'Tỉnh Nghệ An', 'Tỉnh Nghệ An');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('42', '42', '42', '42', 'Tỉnh Hà Tĩnh', 'Tỉnh Hà Tĩnh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('44', '44', '44', '44', 'Tỉnh Quảng Bình', 'Tỉnh Quảng Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('45', '45', '45', '45', 'Tỉnh Quảng Trị', 'Tỉnh Quảng Trị');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('46', '46', '46', '46', 'Tỉnh Thừa Thiên Huế', 'Tỉnh Thừa Thiên Huế');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('48', '48', '48', '48', 'Thành phố Đà Nẵng', 'Thành phố Đà Nẵng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('49', '49', '49', '49', 'Tỉnh Quảng Nam', 'Tỉnh Quảng Nam');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('51', '51', '51', '51', 'Tỉnh Quảng Ngãi', 'Tỉnh Quảng Ngãi');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('52', '52', '52', '52', 'Tỉnh Bình Định', 'Tỉnh Bình Định');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('54', '54', '54', '54', 'Tỉnh Phú Yên', 'Tỉnh Phú Yên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('56', '56', '56', '56', 'Tỉnh Khánh Hòa', 'Tỉnh Khánh Hòa');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('58', '58', '58', '58', 'Tỉnh Ninh Thuận', 'Tỉnh Ninh Thuận');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('60', '60', '60', '60', 'Tỉnh Bình Thuận', 'Tỉnh Bình Thuận');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('62', '62', '62', '62', 'Tỉnh Kon Tum', 'Tỉnh Kon Tum');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('64', '64', '64', '64', 'Tỉnh Gia Lai', 'Tỉnh Gia Lai');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('66', '66', '66', '66', 'Tỉnh Đắk Lắk', 'Tỉnh Đắk Lắk');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('67', '67', '67', '67', 'Tỉnh Đắk Nông', 'Tỉnh Đắk Nông');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('68', '68', '68', '68', 'Tỉnh Lâm Đồng', 'Tỉnh Lâm Đồng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('70', '70', '70', '70', 'Tỉnh Bình Phước', 'Tỉnh Bình Phước');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('72', '72', '72', '72', 'Tỉnh Tây Ninh', 'Tỉnh Tây Ninh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('74', '74', '74', '74', 'Tỉnh Bình Dương', 'Tỉnh Bình Dương');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('75', '75', '75', '75', 'Tỉnh Đồng Nai', 'Tỉnh Đồng Nai');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('77', '77', '77', '77', 'Tỉnh Bà Rịa - Vũng Tàu', 'Tỉnh Bà Rịa - Vũng Tàu');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('79', '79', '79', '79', 'Thành phố Hồ Chí Minh', 'Thành phố Hồ Chí Minh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('80', '80', '80', '80', 'Tỉnh Long An', 'Tỉnh Long An');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('82', '82', '82', '82', 'Tỉnh Tiền Giang', 'Tỉnh Tiền Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('83', '83', '83', '83', 'Tỉnh Bến Tre', 'Tỉnh Bến Tre');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('84', '84', '84', '84', 'Tỉnh Trà Vinh', 'Tỉnh Trà Vinh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('86', '86', '86', '86', 'Tỉnh Vĩnh Long', 'Tỉnh Vĩnh Long');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('87', '87', '87', '87', 'Tỉnh Đồng Tháp', 'Tỉnh Đồng Tháp');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('89', '89', '89', '89', 'Tỉnh An Giang', 'Tỉnh An Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('91', '91', '91', '91', 'Tỉnh Kiên Giang', 'Tỉnh Kiên Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('92', '92', '92', '92', 'Thành phố Cần Thơ', 'Thành phố Cần Thơ');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('93', '93', '93', '93', 'Tỉnh Hậu Giang', 'Tỉnh Hậu Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('94', '94', '94', '94', 'Tỉnh Sóc Trăng', 'Tỉnh Sóc Trăng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('95', '95', '95', '95', 'Tỉnh Bạc Liêu', 'Tỉnh Bạc Liêu');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('96', '96', '96', '96', 'Tỉnh Cà Mau', 'Tỉnh Cà Mau');
insert into dm_quocgia (ma_quoc_gia, ten_quoc_gia) values ('VN', 'Việt Nam');
-- The dossier catalogue (hoso): the forms each procedure's dossier list offers on a period's first opening.
-- LoaiVanBan is the value the list looks its rows up by (the 500-504 and 959 lists by their procedure, MainResource.txt500
-- ..txt9593; the 600, 630, 3968 and HSG lists by the prefix of the period type, kykekhai.Loai); BangDuLieu is the form key
-- the screen's tab switch handles (MainResource values, lower case: the lists pass it on lower-cased). A companion row
-- (TK01-TS kèm theo D03/D05) follows its form, which the 600 list ticks with it. Procedure 166 has no rows: its screen's
-- form key is one of the obfuscator's hidden strings.
insert into hoso (LoaiVanBan, ThuTu, STT, Ten, Ten2, BangDuLieu, LoaiHienThi, SoLuong, TrangThaiChon, Isdelete) values
('6001', '01', '1', 'Báo cáo tình hình sử dụng lao động và danh sách người lao động tham gia BHXH, BHYT, BHTN, BHTNLĐ-BNN (Mẫu D02-TS)', null, 'tokhai_d02ts_tk01595', 1, '', 0, 0),
('6001', '02', '2', 'Mẫu D02-TS kèm theo TK01-TS', null, 'tokhai_tk01ts_d02595', 1, '', 0, 0),
('6001', '03', '3', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK01-TS)', null, 'tokhai_tk01ts595', 1, '', 0, 0),
('6001', '04', '4', 'Danh sách người chỉ tham gia BHYT (Mẫu D03-TS)', null, 'tokhai_d03ts595', 1, '', 0, 0),
('6001', '05', '5', 'Mẫu D03-TS kèm theo TK01-TS', null, 'tokhai_tk01ts_d03595', 1, '', 0, 0),
('6001', '06', '6', 'Danh sách người tham gia BHXH tự nguyện (Mẫu D05-TS)', null, 'tokhai_d05ts595', 1, '', 0, 0),
('6001', '07', '7', 'Mẫu D05-TS kèm theo TK01-TS', null, 'tokhai_tk01ts_d05595', 1, '', 0, 0),
('6001', '08', '8', 'Bảng kê thông tin (Mẫu D01-TS)', null, 'tokhai_bangke595', 1, '', 0, 0),
('6001', '09', '9', 'Tờ khai đơn vị tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK3-TS)', null, 'tokhai_tk03ts595', 1, '', 0, 0),
('6001', '10', '10', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('6301', '01', '1', 'Danh sách đề nghị thanh toán chế độ ốm đau, thai sản, dưỡng sức phục hồi sức khỏe (C70a-HD)', null, 'c70a-636', 1, '', 1, 0),
('6301', '02', '2', 'Giấy ra viện, chứng từ khám chữa bệnh (BV01-636)', null, 'bv01-636', 1, '', 0, 0),
('6301', '03', '3', 'Sổ theo dõi điều trị dài ngày (GCN2-636)', null, 'gcn2-636', 1, '', 0, 0),
('6301', '04', '4', 'Giấy chứng sinh (GCS)', null, 'gcs-636', 1, '', 0, 0),
('6301', '05', '5', 'Thông báo kết quả giám định y khoa (GDYK)', null, 'gdyk-636', 1, '', 0, 0),
('6301', '06', '6', 'Giấy xác nhận điều trị (XNDT)', null, 'xndt-636', 1, '', 0, 0),
('6301', '07', '7', 'Tóm tắt bệnh án (TTBA)', null, 'gttba-636', 1, '', 0, 0),
('6301', '08', '8', 'Giấy khai sinh, trích lục khai sinh (GKSTL)', null, 'gkstl-636', 1, '', 0, 0),
('6301', '09', '9', 'Giấy khai tử, trích lục khai tử (GKTTL)', null, 'gkttl-636', 1, '', 0, 0),
('6301', '10', '10', 'Giấy chứng nhận nuôi con nuôi (NNC)', null, 'nnc-636', 1, '', 0, 0),
('6301', '11', '11', 'Thỏa thuận mang thai hộ (TTMTH)', null, 'ttmth-636', 1, '', 0, 0),
('6301', '12', '12', 'Mẫu TDGDT', null, 'tdgdt-636', 1, '', 0, 0),
('39681', '01', '1', 'Mẫu M05A-HSB', null, 'txtm05ahsb', 1, '', 0, 0),
('39681', '02', '2', 'Danh sách đề nghị', null, 'txtdnhdkcb', 1, '', 0, 0),
('39681', '03', '3', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('500', '01', '1', 'Danh sách lao động tham gia BHXH, BHYT, BHTN, BHTNLĐ-BNN (Mẫu D02-TS)', null, 'txtd02ts959', 1, '', 0, 0),
('500', '02', '2', 'Mẫu D02-TS (TK01-TS)', null, 'txtd02ts959moi', 1, '', 0, 0),
('500', '03', '3', 'Tờ khai TK01-TS kèm theo D02-TS', null, 'txttk01ts959moi', 1, '', 0, 0),
('500', '04', '4', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('500', '05', '5', 'Danh sách người tham gia BHXH tự nguyện (Mẫu D05-TS)', null, 'txtd05ts959', 1, '', 0, 0),
('500', '06', '6', 'Bảng kê hồ sơ', null, 'txtbangke959', 1, '', 0, 0),
('500', '07', '7', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('500', '08', '8', 'Tờ khai đơn vị tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK3-TS)', null, 'txttk03ts959', 1, '', 0, 0),
('500', '09', '9', 'Biên bản trả thẻ BHYT', null, 'txttrathebhyt', 1, '', 0, 0),
('500', '10', '10', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('501', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('501', '02', '2', 'Mẫu DK04', null, 'txtdk04ts959', 1, '', 0, 0),
('501', '03', '3', 'Mẫu DK05', null, 'txtdk05ts959', 1, '', 0, 0),
('501', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('502', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('502', '02', '2', 'Danh sách người tham gia BHXH tự nguyện (Mẫu D05-TS)', null, 'txtd05ts959', 1, '', 0, 0),
('502', '03', '3', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('502', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('503', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('503', '02', '2', 'Bảng kê hồ sơ', null, 'txtbangke959', 1, '', 0, 0),
('503', '03', '3', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('503', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('504', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('504', '02', '2', 'Bảng kê hồ sơ', null, 'txtbangke959', 1, '', 0, 0),
('504', '03', '3', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('504', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('9591', '01', '1', 'Danh sách đề nghị giải quyết hưởng chế độ ốm đau, thai sản, DSPHSK (Mẫu C70a-HD)', null, 'txtc70ahd959', 1, '', 0, 0),
('9591', '02', '2', 'Mẫu C70a-HD phần 2', null, 'txtc70ahd9592', 1, '', 0, 0),
('9591', '03', '3', 'Mẫu C70b-HD phần A mục 1', null, 'txtc70bhdpa1959', 1, '', 0, 0),
('9591', '04', '4', 'Mẫu C70b-HD phần A mục 2', null, 'txtc70bhdpa2959', 1, '', 0, 0),
('9591', '05', '5', 'Mẫu C70b-HD phần B mục 1', null, 'txtc70bhdpb1959', 1, '', 0, 0),
('9591', '06', '6', 'Mẫu C70b-HD phần B mục 2', null, 'txtc70bhdpb2959', 1, '', 0, 0),
('9591', '07', '7', 'Mẫu C70b-HD phần C', null, 'txtc70bhdpc959', 1, '', 0, 0),
('9591', '08', '8', 'Mẫu C70b-HD phần E', null, 'txtc70bhdpe959', 1, '', 0, 0),
('9591', '09', '9', 'Mẫu C65-HD', null, 'txtc65hd959', 1, '', 0, 0),
('9591', '10', '10', 'Bảng kê thông tin (Mẫu D01-TS)', null, 'txtd01ts959', 1, '', 0, 0),
('9591', '11', '11', 'Phiếu giao nhận hồ sơ 601', null, 'txtpgn601', 1, '', 0, 0),
('9591', '12', '12', 'Thông báo TB 3950321', null, 'txttb3950321959', 1, '', 0, 0),
('9592', '01', '1', 'Bảng kê thông tin (Mẫu D01-TS)', null, 'txtd01ts959', 1, '', 0, 0),
('9592', '02', '2', 'Thông báo TB 3950321', null, 'txtpgn959', 1, '', 0, 0),
('9592', '03', '3', 'Phiếu giao nhận hồ sơ 301', null, 'txtpgn959_301', 1, '', 0, 0),
('9592', '04', '4', 'Phiếu giao nhận hồ sơ 301 (mẫu ngày 22/02/2016)', null, 'txtpgn959_301_22022016', 1, '', 0, 0),
('9592', '05', '5', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('9593', '01', '1', 'Phiếu giao nhận hồ sơ 606', null, 'txtpgn606', 1, '', 0, 0),
('9593', '02', '2', 'Mẫu 12-HSB', null, 'txt12hsb959', 1, '', 0, 0),
('9593', '03', '3', 'Mẫu 13-HSB', null, 'txt13hsb959', 1, '', 0, 0),
('9593', '04', '4', 'Mẫu 14-HSB', null, 'txt14hsb959', 1, '', 0, 0),
('959207', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'hsg_tk1_ts', 1, '', 0, 0),
('959207', '02', '2', 'Biên bản (Mẫu 01-BB)', null, 'hsg_01_bb', 1, '', 0, 0),
('959207', '03', '3', 'Danh sách người lao động (Mẫu 01A-DSNS)', null, 'hsg_01a_dsns', 1, '', 0, 0),
('959207', '04', '4', 'Danh sách (Mẫu 02-DS)', null, 'hsg_02_ds', 1, '', 0, 0),
('959207', '05', '5', 'Mẫu 02A', null, 'hsg_02a', 1, '', 0, 0),
('959207', '06', '6', 'Mẫu 09A-HSB', null, 'hsg_09a_hsb', 1, '', 0, 0),
('959207', '07', '7', 'Mẫu 16-HSB', null, 'hsg_16_hsb', 1, '', 0, 0),
('959207', '08', '8', 'Phiếu giao nhận hồ sơ', null, 'hsg_pgn', 1, '', 1, 0),
('959207', '09', '9', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0);
-- A small set of the other base catalogues, enough for the declaration and staff grids to accept typed codes (public
-- administrative, ethnic-group and plan codes): the districts of Hà Nội and the wards of two of them, two hospitals, the
-- Hà Nội BHXH offices, the D02-TS plan codes, the 54 ethnic groups, the BHYT benefit levels and the minimum-wage regions.
-- Each code also stands under the other names the screens read it by (Ma, ma_huyen, MaHuyen ...). The full catalogues
-- arrive as the *.xdb files that FrmCauHinh1.UpdateDB imports at start and the catalogue update replaces.
insert into dm_huyen (Ma, ma_huyen, MaHuyen, ma_hc, donvi_id, ma_tinh, MaTinh, ma_cha, tinh_id, ten_huyen) values
('001', '001', '001', '001', null, '01', '01', '01', '01', 'Quận Ba Đình'),
('002', '002', '002', '002', null, '01', '01', '01', '01', 'Quận Hoàn Kiếm'),
('003', '003', '003', '003', null, '01', '01', '01', '01', 'Quận Tây Hồ'),
('004', '004', '004', '004', null, '01', '01', '01', '01', 'Quận Long Biên'),
('005', '005', '005', '005', null, '01', '01', '01', '01', 'Quận Cầu Giấy'),
('006', '006', '006', '006', null, '01', '01', '01', '01', 'Quận Đống Đa'),
('007', '007', '007', '007', null, '01', '01', '01', '01', 'Quận Hai Bà Trưng'),
('008', '008', '008', '008', null, '01', '01', '01', '01', 'Quận Hoàng Mai'),
('009', '009', '009', '009', null, '01', '01', '01', '01', 'Quận Thanh Xuân'),
('016', '016', '016', '016', null, '01', '01', '01', '01', 'Huyện Sóc Sơn'),
('017', '017', '017', '017', null, '01', '01', '01', '01', 'Huyện Đông Anh'),
('018', '018', '018', '018', null, '01', '01', '01', '01', 'Huyện Gia Lâm'),
('019', '019', '019', '019', null, '01', '01', '01', '01', 'Quận Nam Từ Liêm'),
('020', '020', '020', '020', null, '01', '01', '01', '01', 'Huyện Thanh Trì'),
('021', '021', '021', '021', null, '01', '01', '01', '01', 'Quận Bắc Từ Liêm'),
('250', '250', '250', '250', null, '01', '01', '01', '01', 'Huyện Mê Linh'),
('268', '268', '268', '268', null, '01', '01', '01', '01', 'Quận Hà Đông'),
('269', '269', '269', '269', null, '01', '01', '01', '01', 'Thị xã Sơn Tây'),
('271', '271', '271', '271', null, '01', '01', '01', '01', 'Huyện Ba Vì'),
('272', '272', '272', '272', null, '01', '01', '01', '01', 'Huyện Phúc Thọ'),
('273', '273', '273', '273', null, '01', '01', '01', '01', 'Huyện Đan Phượng'),
('274', '274', '274', '274', null, '01', '01', '01', '01', 'Huyện Hoài Đức'),
('275', '275', '275', '275', null, '01', '01', '01', '01', 'Huyện Quốc Oai'),
('276', '276', '276', '276', null, '01', '01', '01', '01', 'Huyện Thạch Thất'),
('277', '277', '277', '277', null, '01', '01', '01', '01', 'Huyện Chương Mỹ'),
('278', '278', '278', '278', null, '01', '01', '01', '01', 'Huyện Thanh Oai'),
('279', '279', '279', '279', null, '01', '01', '01', '01', 'Huyện Thường Tín'),
('280', '280', '280', '280', null, '01', '01', '01', '01', 'Huyện Phú Xuyên'),
('281', '281', '281', '281', null, '01', '01', '01', '01', 'Huyện Ứng Hòa'),
('282', '282', '282', '282', null, '01', '01', '01', '01', 'Huyện Mỹ Đức');
insert into dm_xa (Ma, ma_xa, MaXa, ma_hc, ma_huyen, Mahuyen, maquan, huyen_id, ma_cha, Huyen, ma_tinh, MaTinh, ten_xa, mo_ta) values
('00001', '00001', '00001', '00001', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Phúc Xá', 'Phường Phúc Xá'),
('00004', '00004', '00004', '00004', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Trúc Bạch', 'Phường Trúc Bạch'),
('00006', '00006', '00006', '00006', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Vĩnh Phúc', 'Phường Vĩnh Phúc'),
('00007', '00007', '00007', '00007', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Cống Vị', 'Phường Cống Vị'),
('00008', '00008', '00008', '00008', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Liễu Giai', 'Phường Liễu Giai'),
('00010', '00010', '00010', '00010', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Nguyễn Trung Trực', 'Phường Nguyễn Trung Trực'),
('00013', '00013', '00013', '00013', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Quán Thánh', 'Phường Quán Thánh'),
('00016', '00016', '00016', '00016', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Ngọc Hà', 'Phường Ngọc Hà'),
('00019', '00019', '00019', '00019', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Điện Biên', 'Phường Điện Biên'),
('00022', '00022', '00022', '00022', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Đội Cấn', 'Phường Đội Cấn'),
('00025', '00025', '00025', '00025', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Ngọc Khánh', 'Phường Ngọc Khánh'),
('00028', '00028', '00028', '00028', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Kim Mã', 'Phường Kim Mã'),
('00031', '00031', '00031', '00031', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Giảng Võ', 'Phường Giảng Võ'),
('00034', '00034', '00034', '00034', '001', '001', '001', '001', '001', 'Quận Ba Đình', '01', '01', 'Phường Thành Công', 'Phường Thành Công'),
('00037', '00037', '00037', '00037', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Phúc Tân', 'Phường Phúc Tân'),
('00040', '00040', '00040', '00040', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Đồng Xuân', 'Phường Đồng Xuân'),
('00043', '00043', '00043', '00043', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Mã', 'Phường Hàng Mã'),
('00046', '00046', '00046', '00046', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Buồm', 'Phường Hàng Buồm'),
('00049', '00049', '00049', '00049', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Đào', 'Phường Hàng Đào'),
('00052', '00052', '00052', '00052', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Bồ', 'Phường Hàng Bồ'),
('00055', '00055', '00055', '00055', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Cửa Đông', 'Phường Cửa Đông'),
('00058', '00058', '00058', '00058', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Lý Thái Tổ', 'Phường Lý Thái Tổ'),
('00061', '00061', '00061', '00061', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Bạc', 'Phường Hàng Bạc'),
('00064', '00064', '00064', '00064', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Gai', 'Phường Hàng Gai'),
('00067', '00067', '00067', '00067', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Chương Dương', 'Phường Chương Dương'),
('00070', '00070', '00070', '00070', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Trống', 'Phường Hàng Trống'),
('00073', '00073', '00073', '00073', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Cửa Nam', 'Phường Cửa Nam'),
('00076', '00076', '00076', '00076', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Bông', 'Phường Hàng Bông'),
('00079', '00079', '00079', '00079', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Tràng Tiền', 'Phường Tràng Tiền'),
('00082', '00082', '00082', '00082', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Trần Hưng Đạo', 'Phường Trần Hưng Đạo'),
('00085', '00085', '00085', '00085', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Phan Chu Trinh', 'Phường Phan Chu Trinh'),
('00088', '00088', '00088', '00088', '002', '002', '002', '002', '002', 'Quận Hoàn Kiếm', '01', '01', 'Phường Hàng Bài', 'Phường Hàng Bài');
-- The staff record's address combos key each level by donvi_id (a district's tinh_id, a commune's huyen_id).
update dm_tinh set donvi_id = Ma;
update dm_huyen set donvi_id = ma_huyen;
update dm_xa set donvi_id = ma_xa;
insert into dm_benhvien (Ma, ma_benhvien, MA_BV, maBV, MaBenhVien, ma_cskcb, id_dm_benhvien, ma_huyen, ma_tinh, MATINH, tinh_tp, Tinh, tinh_id, ten_bv, ten_benhvien, TenBenhvien) values
('01929', '01929', '01929', '01929', '01929', '01929', '01929', '006', '01', '01', '01', '01', '01', 'Bệnh viện Bạch Mai', 'Bệnh viện Bạch Mai', 'Bệnh viện Bạch Mai'),
('01932', '01932', '01932', '01932', '01932', '01932', '01932', '002', '01', '01', '01', '01', '01', 'Bệnh viện Hữu nghị Việt Đức', 'Bệnh viện Hữu nghị Việt Đức', 'Bệnh viện Hữu nghị Việt Đức');
insert into dm_cqBHXH (ma_co_quan_bhxh, ma_cqbh, ma_huyen_BH, ma_tinh_tp, ten_tinh_tp, ten_co_quan_bhxh, cq_check_soBHXHHN) values
('01', '01', '', '01', 'Thành phố Hà Nội', 'Bảo hiểm xã hội thành phố Hà Nội', 0),
('01001', '01001', '001', '01', 'Thành phố Hà Nội', 'Bảo hiểm xã hội quận Ba Đình', 0),
('01002', '01002', '002', '01', 'Thành phố Hà Nội', 'Bảo hiểm xã hội quận Hoàn Kiếm', 0);
insert into danhmuc_cqquanlyBHXH (ThanhPhoId, Ma, Ten) values
('01', '01', 'Bảo hiểm xã hội thành phố Hà Nội'),
('01', '01001', 'Bảo hiểm xã hội quận Ba Đình'),
('01', '01002', 'Bảo hiểm xã hội quận Hoàn Kiếm');
-- District codes and their managing offices (GetMaCQQLByMaHuyen): the start-up sync writes the office of the login's province_id.
insert into dm_cqqlmap (Ma_CQQLCu, Ma_CQQLMoi) values
('001', '01001'),
('002', '01002');
insert into dm_phuongan (Ma, ma_pa, ma_phuong_an, ma_phuongan, ten_phuong_an, DienGiai) values
('TM', 'TM', 'TM', 'TM', 'Tăng mới', 'Tăng mới'),
('TC', 'TC', 'TC', 'TC', 'Tăng do chuyển đến', 'Tăng do chuyển đến'),
('ON', 'ON', 'ON', 'ON', 'Đi làm lại sau khi nghỉ', 'Đi làm lại sau khi nghỉ'),
('GH', 'GH', 'GH', 'GH', 'Giảm hẳn', 'Giảm hẳn'),
('GC', 'GC', 'GC', 'GC', 'Giảm do chuyển đi', 'Giảm do chuyển đi'),
('KL', 'KL', 'KL', 'KL', 'Nghỉ không lương', 'Nghỉ không lương'),
('TS', 'TS', 'TS', 'TS', 'Nghỉ thai sản', 'Nghỉ thai sản'),
('DL', 'DL', 'DL', 'DL', 'Điều chỉnh lương', 'Điều chỉnh lương');
insert into dm_phuongan_BHXHTN (ma_pa, maphuongan, ma_phuongan_khoila, ten_phuong_an) values
('TM', 'TM', 'TM', 'Tham gia mới'),
('DT', 'DT', 'DT', 'Đóng tiếp'),
('DC', 'DC', 'DC', 'Điều chỉnh mức thu nhập, phương thức đóng'),
('DB', 'DB', 'DB', 'Đóng bù'),
('GH', 'GH', 'GH', 'Dừng đóng');
insert into ns_dantoc (ID, Ten, Ma, madantoc, "Index") values
(1, 'Kinh', '01', '01', 1),
(2, 'Tày', '02', '02', 2),
(3, 'Thái', '03', '03', 3),
(4, 'Hoa', '04', '04', 4),
(5, 'Khơ-me', '05', '05', 5),
(6, 'Mường', '06', '06', 6),
(7, 'Nùng', '07', '07', 7),
(8, 'HMông', '08', '08', 8),
(9, 'Dao', '09', '09', 9),
(10, 'Gia-rai', '10', '10', 10),
(11, 'Ngái', '11', '11', 11),
(12, 'Ê-đê', '12', '12', 12),
(13, 'Ba-na', '13', '13', 13),
(14, 'Xơ-Đăng', '14', '14', 14),
(15, 'Sán Chay', '15', '15', 15),
(16, 'Cơ-ho', '16', '16', 16),
(17, 'Chăm', '17', '17', 17),
(18, 'Sán Dìu', '18', '18', 18),
(19, 'Hrê', '19', '19', 19),
(20, 'Mnông', '20', '20', 20),
(21, 'Ra-glai', '21', '21', 21),
(22, 'Xtiêng', '22', '22', 22),
(23, 'Bru-Vân Kiều', '23', '23', 23),
(24, 'Thổ', '24', '24', 24),
(25, 'Giáy', '25', '25', 25),
(26, 'Cơ-tu', '26', '26', 26),
(27, 'Gié-Triêng', '27', '27', 27),
(28, 'Mạ', '28', '28', 28),
(29, 'Khơ-mú', '29', '29', 29),
(30, 'Co', '30', '30', 30),
(31, 'Tà-ôi', '31', '31', 31),
(32, 'Chơ-ro', '32', '32', 32),
(33, 'Kháng', '33', '33', 33),
(34, 'Xinh-mun', '34', '34', 34),
(35, 'Hà Nhì', '35', '35', 35),
(36, 'Chu-ru', '36', '36', 36),
(37, 'Lào', '37', '37', 37),
(38, 'La Chí', '38', '38', 38),
(39, 'La Ha', '39', '39', 39),
(40, 'Phù Lá', '40', '40', 40),
(41, 'La Hủ', '41', '41', 41),
(42, 'Lự', '42', '42', 42),
(43, 'Lô Lô', '43', '43', 43),
(44, 'Chứt', '44', '44', 44),
(45, 'Mảng', '45', '45', 45),
(46, 'Pà Thẻn', '46', '46', 46),
(47, 'Co Lao', '47', '47', 47),
(48, 'Cống', '48', '48', 48),
(49, 'Bố Y', '49', '49', 49),
(50, 'Si La', '50', '50', 50),
(51, 'Pu Péo', '51', '51', 51),
(52, 'Brâu', '52', '52', 52),
(53, 'Ơ Đu', '53', '53', 53),
(54, 'Rơ-măm', '54', '54', 54);
insert into dm_muchuongBHYT (MaDoiTuong, dtuong) values
('1', '100% chi phí khám chữa bệnh, không giới hạn tỷ lệ thanh toán'),
('2', '100% chi phí khám chữa bệnh, có giới hạn tỷ lệ thanh toán'),
('3', '95% chi phí khám chữa bệnh'),
('4', '80% chi phí khám chữa bệnh'),
('5', '100% chi phí khám chữa bệnh, kể cả ngoài phạm vi');
insert into dm_vungLTT (ma_vung) values ('1'), ('2'), ('3'), ('4');
-- The management report templates (danhmuc_tempbaocao) QTHT_KetXuatBaoCao lists: the staff reports the staff-list screens
-- export under these names (Loai not starting with 1 or 2: the "Báo cáo nhân sự" kind).
insert into danhmuc_tempbaocao (LaCha, Loai, Ma, STT, Ten, TenCha) values (0, 3, '3', 1, 'BaoCao_DanhSachNhanSuHopLe', 'Báo cáo nhân sự');
insert into danhmuc_tempbaocao (LaCha, Loai, Ma, STT, Ten, TenCha) values (0, 4, '4', 2, 'NS_QLDS_DaThoiViec', 'Báo cáo nhân sự');
insert into danhmuc_tempbaocao (LaCha, Loai, Ma, STT, Ten, TenCha) values (0, 5, '5', 3, 'NS_QLDS_HetHanBHYT', 'Báo cáo nhân sự');
insert into danhmuc_tempbaocao (LaCha, Loai, Ma, STT, Ten, TenCha) values (0, 6, '6', 4, 'DANH SÁCH NHÂN SỰ NGHỈ ỐM', 'Báo cáo nhân sự');
insert into danhmuc_tempbaocao (LaCha, Loai, Ma, STT, Ten, TenCha) values (0, 7, '7', 5, 'DANH SÁCH NHÂN SỰ SẮP HẾT HẠN HỢP ĐỒNG', 'Báo cáo nhân sự');
insert into danhmuc_tempbaocao (LaCha, Loai, Ma, STT, Ten, TenCha) values (0, 8, '8', 6, 'DANH SÁCH KHAI BÁO NHÂN SỰ SINH NHẬT', 'Báo cáo nhân sự');
insert into danhmuc_tempbaocao (LaCha, Loai, Ma, STT, Ten, TenCha) values (0, 9, '9', 7, 'DANH SÁCH NHÂN SỰ SẮP NGHỈ HƯU', 'Báo cáo nhân sự');
-- Template rows (IdRef -1) of the grids that build their rows from them in this order: the group rows (headings, totals)
-- and one empty row of each kind a person is typed or loaded into (STT: the form's row-kind enum; the heading text in
-- the name column). D05-TS and DK05 (and D03-TS, D05-TS of 600): increase and decrease of participants and of the
-- contribution level (the sections the staff picker offers: 111, 121, 211, 221); C70a-HD part 2: the sickness, maternity and
-- convalescence benefits and the total; C70b-HD part C: the same benefits with each group's total and the grand total;
-- C70b-HD parts A and B, item 2: the same benefits (3. Sinh con one kind, as in part C) and the total.
insert into hs_D05TS_959_dt (IdRef, STT, CT02) values
(-1, 100, 'Tăng'), (-1, 110, 'Tăng lao động'), (-1, 111, null), (-1, 120, 'Tăng mức đóng'), (-1, 121, null), (-1, 199, 'Cộng tăng'),
(-1, 200, 'Giảm'), (-1, 210, 'Giảm lao động'), (-1, 211, null), (-1, 220, 'Giảm mức đóng'), (-1, 221, null), (-1, 299, 'Cộng giảm');
insert into hs_DK05TS_959_dt (IdRef, STT, CT01, CT02) values
(-1, 100, 'I', 'Tăng'), (-1, 110, '1', 'Tăng lao động'), (-1, 111, null, null), (-1, 120, '2', 'Tăng mức đóng'), (-1, 121, null, null),
(-1, 200, 'II', 'Giảm'), (-1, 210, '1', 'Giảm lao động'), (-1, 211, null, null), (-1, 220, '2', 'Giảm mức đóng'), (-1, 221, null, null);
insert into hs_C70A_HD_P2_959_dt (IdRef, STT, HoTen) values
(-1, 100, 'I. Chế độ ốm đau'), (-1, 110, '1. Bản thân ốm thường'), (-1, 111, null), (-1, 120, '2. Bản thân ốm dài ngày'), (-1, 121, null),
(-1, 130, '3. Con ốm'), (-1, 131, null),
(-1, 200, 'II. Chế độ thai sản'), (-1, 210, '1. Khám thai'), (-1, 211, null), (-1, 220, '2. Sẩy thai, nạo, hút thai, thai chết lưu'), (-1, 221, null),
(-1, 230, '3. Sinh con'), (-1, 231, '3.1. Sinh con thông thường'), (-1, 232, null), (-1, 233, '3.2. Sinh con (khoản 3 Điều 31)'), (-1, 234, null),
(-1, 235, '3.3. Sinh con (khoản 4 Điều 34)'), (-1, 236, null), (-1, 237, '3.4. Sinh con (khoản 6 Điều 34)'), (-1, 238, null),
(-1, 240, '4. Mang thai hộ'), (-1, 241, null), (-1, 250, '5. Nhờ mang thai hộ'), (-1, 251, null), (-1, 260, '6. Lao động nam khi vợ sinh con'), (-1, 261, null),
(-1, 270, '7. Trợ cấp một lần khi sinh con'), (-1, 271, null), (-1, 280, '8. Thực hiện biện pháp tránh thai'), (-1, 281, null),
(-1, 300, 'III. Dưỡng sức, phục hồi sức khỏe'), (-1, 310, '1. Sau ốm đau'), (-1, 311, null), (-1, 320, '2. Sau thai sản'), (-1, 321, null),
(-1, 330, '3. Sau tai nạn lao động, bệnh nghề nghiệp'), (-1, 331, null), (-1, 500, 'Tổng cộng');
insert into hs_C70B_HD_PC_959_dt (IdRef, STT, HoTen) values
(-1, 100, 'I. Chế độ ốm đau'), (-1, 110, '1. Bản thân ốm thường'), (-1, 111, null), (-1, 120, '2. Bản thân ốm dài ngày'), (-1, 121, null),
(-1, 130, '3. Con ốm'), (-1, 131, null), (-1, 199, 'Cộng I'),
(-1, 200, 'II. Chế độ thai sản'), (-1, 210, '1. Khám thai'), (-1, 211, null), (-1, 220, '2. Sẩy thai, nạo, hút thai, thai chết lưu'), (-1, 221, null),
(-1, 230, '3. Sinh con'), (-1, 231, null), (-1, 240, '4. Mang thai hộ'), (-1, 241, null), (-1, 250, '5. Nhờ mang thai hộ'), (-1, 251, null),
(-1, 260, '6. Lao động nam khi vợ sinh con'), (-1, 261, null), (-1, 270, '7. Trợ cấp một lần khi sinh con'), (-1, 271, null),
(-1, 280, '8. Thực hiện biện pháp tránh thai'), (-1, 281, null), (-1, 299, 'Cộng II'),
(-1, 300, 'III. Dưỡng sức, phục hồi sức khỏe'), (-1, 310, '1. Sau ốm đau'), (-1, 311, null), (-1, 320, '2. Sau thai sản'), (-1, 321, null),
(-1, 330, '3. Sau tai nạn lao động, bệnh nghề nghiệp'), (-1, 331, null), (-1, 399, 'Cộng III'), (-1, 400, 'Tổng cộng');
insert into hs_C70B_HD_PA_Muc2_959_dt (IdRef, STT, HoTen) values
(-1, 100, 'I. Chế độ ốm đau'), (-1, 110, '1. Bản thân ốm thường'), (-1, 111, null), (-1, 120, '2. Bản thân ốm dài ngày'), (-1, 121, null),
(-1, 130, '3. Con ốm'), (-1, 131, null),
(-1, 200, 'II. Chế độ thai sản'), (-1, 210, '1. Khám thai'), (-1, 211, null), (-1, 220, '2. Sẩy thai, nạo, hút thai, thai chết lưu'), (-1, 221, null),
(-1, 230, '3. Sinh con'), (-1, 231, null), (-1, 240, '4. Mang thai hộ'), (-1, 241, null), (-1, 250, '5. Nhờ mang thai hộ'), (-1, 251, null),
(-1, 260, '6. Lao động nam khi vợ sinh con'), (-1, 261, null), (-1, 270, '7. Trợ cấp một lần khi sinh con'), (-1, 271, null),
(-1, 280, '8. Thực hiện biện pháp tránh thai'), (-1, 281, null),
(-1, 300, 'III. Dưỡng sức, phục hồi sức khỏe'), (-1, 310, '1. Sau ốm đau'), (-1, 311, null), (-1, 320, '2. Sau thai sản'), (-1, 321, null),
(-1, 330, '3. Sau tai nạn lao động, bệnh nghề nghiệp'), (-1, 331, null), (-1, 500, 'Tổng cộng');
insert into hs_C70B_HD_PB_Muc2_959_dt (IdRef, STT, HoTen) select IdRef, STT, HoTen from hs_C70B_HD_PA_Muc2_959_dt where IdRef = -1 order by ID;
insert into hs_D03TS_595_dt (IdRef, STT, CT01, HoTen) values
(-1, 100, 'I', 'Tăng'), (-1, 110, '1', 'Tăng lao động'), (-1, 111, null, null), (-1, 120, '2', 'Tăng mức đóng'), (-1, 121, null, null),
(-1, 199, null, 'Cộng tăng'), (-1, 200, 'II', 'Giảm'), (-1, 210, '1', 'Giảm lao động'), (-1, 211, null, null), (-1, 220, '2', 'Giảm mức đóng'),
(-1, 221, null, null), (-1, 299, null, 'Cộng giảm');
insert into hs_D05TS_595_dt (IdRef, STT, CT01, HoTen) values
(-1, 100, 'I', 'Tăng'), (-1, 110, '1', 'Tăng lao động'), (-1, 111, null, null), (-1, 120, '2', 'Tăng mức đóng'), (-1, 121, null, null),
(-1, 199, null, 'Cộng tăng'), (-1, 200, 'II', 'Giảm'), (-1, 210, '1', 'Giảm lao động'), (-1, 211, null, null), (-1, 220, '2', 'Giảm mức đóng'),
(-1, 221, null, null), (-1, 299, null, 'Cộng giảm');
-- The participant kinds D03-TS of 600 offers (dm_KhoiKCB), one kind in each of the groups its group list shows (MaNhomKCB:
-- the group number its amounts are worked out by); the catalogue update replaces them with the full catalogue.
insert into dm_KhoiKCB (Ma_KhoiKCB, Ten_KhoiKCB, MaNhomKCB, TenNhomKCB) values
('TE', 'Trẻ em dưới 6 tuổi', '1', 'Nhóm do ngân sách nhà nước đóng'),
('HS', 'Học sinh', '2', 'Nhóm được ngân sách nhà nước hỗ trợ mức đóng'),
('GD', 'Người tham gia theo hộ gia đình', '3', 'Nhóm tham gia theo hộ gia đình'),
('TN', 'Thân nhân người lao động', '4', 'Nhóm khác');
